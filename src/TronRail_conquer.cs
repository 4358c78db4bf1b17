using UnityEngine;

/// <summary>
/// The drawn rail of the conquer levels.
/// </summary>
public class TronRail_conquer : TronRail {
}
