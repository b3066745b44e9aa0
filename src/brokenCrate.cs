/*
 * Each time this piece is enabled, it goes back to the local position recorded in Awake and is
 * thrown with a random velocity and force, so it can be reused.
 */
using UnityEngine;

public class brokenCrate : MonoBehaviour {

    private Vector3 position;

    void Awake()
    {
        position = transform.localPosition;
    }

    void explode()
    {
        // Integer Random.Range excludes its max, so x runs from -10 to 9, y from 7 to 9 and z is 5
        // or 6.
        transform.GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-10, 10), Random.Range(7, 10), Random.Range(5, 7));
        transform.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-10, 10), Random.Range(7, 10), Random.Range(5, 7)), ForceMode.Force);
    }

    void OnEnable()
    {
        transform.localPosition = position;
        explode();
    }
}
