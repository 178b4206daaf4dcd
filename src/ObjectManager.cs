/*
 * Moves this object to a requested point, clamped to a rectangle in the XY plane, with z forced to
 * zero.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour
{
    public bool draggable;
    public float  maxLeftMove;
    public float maxRightMove;
    public float maxUpMove;
    public float maxDownMove;

    Vector3 vectorEdited;

    public void Move(Vector3 pos)
    {
        vectorEdited = pos;
        vectorEdited.z = 0f;
        if (vectorEdited.x <= maxLeftMove)
        {
            vectorEdited.x = maxLeftMove;
        }
        if (vectorEdited.x >= maxRightMove)
        {
            vectorEdited.x = maxRightMove;
        }
        // maxUpMove caps y from above and maxDownMove from below; with limits 3 and -2, a
        // requested y of 5 becomes 3 and -4 becomes -2.
        if (vectorEdited.y >= maxUpMove)
        {
            vectorEdited.y = maxUpMove;
        }
        if (vectorEdited.y <= maxDownMove)
        {
            vectorEdited.y = maxDownMove;
        }

        transform.position = vectorEdited;
    }
}
