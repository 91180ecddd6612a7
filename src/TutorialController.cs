/*
 * An empty MonoBehaviour that declares nothing, so attaching it does nothing.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour
{
}
