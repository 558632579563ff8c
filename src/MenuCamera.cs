using UnityEngine;

/// <summary>
/// The behaviour on "Main Camera"; GameController.PlayClicked enables it.
/// </summary>
public class MenuCamera : MonoBehaviour
{
}
