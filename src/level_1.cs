/*
 * Ends a level in two timed steps once an object tagged "Finish" enters the trigger. Both
 * coroutines start in the same frame: the four sea animals appear after 2 seconds, and the
 * complete panel appears after 6 seconds and freezes time. Entering again starts another pair.
 */
using UnityEngine;
using System.Collections;

public class level_1 : MonoBehaviour
{
    public GameObject seaanimal1, seaanimal2, seaanimal3, seaanimal4;

  
    public GameObject level_complete;
    // Use this for initialization
    void Start()
    {
        seaanimal1.SetActive(false);
        seaanimal2.SetActive(false);
        seaanimal3.SetActive(false);
        seaanimal4.SetActive(false);
        
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Finish")
        {
          
            StartCoroutine(sea());
            StartCoroutine(completelevel());
        }
    }
    IEnumerator sea()
    {
        yield return new WaitForSeconds(2f);
        seaanimal1.SetActive(true);
        seaanimal2.SetActive(true);
        seaanimal3.SetActive(true);
        seaanimal4.SetActive(true);
        
        
    }
    IEnumerator completelevel()
    {
        yield return new WaitForSeconds(6f);
        level_complete.SetActive(true);
        // This freezes gameplay, so a later screen must set timeScale back to 1.
        Time.timeScale = 0;
    }
}
