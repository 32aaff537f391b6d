using UnityEngine;

/// <summary>
/// A passenger's own behaviour: collsion and collision1 keep it disabled until the passenger is
/// picked up or dropped.
/// </summary>
public class Passengerscript : MonoBehaviour {

}
