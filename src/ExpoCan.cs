/*
 * Plays this object's particle effect and the explosion sound every time a car collider enters its
 * trigger.
 */
using UnityEngine;

public class ExpoCan : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (InGame.single.IsChildOfCar(other.transform))
        {
            GetComponent<ParticleSystem>().Play();
            LANVOZASound.Single().PlaySound("Expo", transform.position, transform);
        }
    }
	
}
