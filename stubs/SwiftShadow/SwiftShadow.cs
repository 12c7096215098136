// Stand-in for SwiftShadow (a cheap blob shadow component): nothing is drawn.
using UnityEngine;

public class SwiftShadow : MonoBehaviour
{
}
