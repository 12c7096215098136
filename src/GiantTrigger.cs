/*
 * A child trigger that, on its first car contact, destroys itself and adds one to its parent
 * Giant's count.
 */
using UnityEngine;

public class GiantTrigger : MonoBehaviour
{

    Giant giant;
    private void Start()
    {
        giant = transform.parent.GetComponent<Giant>();
    }

        bool hasuse = false;
    void OnTriggerEnter(Collider other)
    {
        if (hasuse)
        {
                return;
        }
        if (InGame.single.IsChildOfCar(other.transform))
        {
            hasuse = true;
            GameObject.Destroy(this.gameObject);
            giant.GiantAdd();
        }
    }
}
