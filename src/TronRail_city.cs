using UnityEngine;

/// <summary>
/// The drawn rail of the jumper levels.
/// </summary>
public class TronRail_city : TronRail {
}
