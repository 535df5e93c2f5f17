/*
 * An empty behaviour; the example and tests only read its inherited enabled flag.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
}
