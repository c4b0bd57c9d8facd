/*
 * Declares an empty component; its Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompDropdown : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
     

    }

    // Update is called once per frame
    void Update()
    {

    }
}
