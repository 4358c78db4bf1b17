using UnityEngine;

/// <summary>
/// Front wheel: the same gas and brake as the back wheel.
/// </summary>
public class speed_eturengas : Speed {
}
