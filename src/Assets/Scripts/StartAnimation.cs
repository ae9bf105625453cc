/*
 * Shows the Lives and LivesN objects as the scene starts, then hides them two seconds later.
 */
using UnityEngine;

public class StartAnimation : MonoBehaviour
{
    public YourChar SmooRun;
    public StartAnimation StartAnim;
    public Swipe Acc;
    public GameObject Lives;
    public GameObject LivesN;


      void Awake()
    {
        SmooRun = GetComponent<YourChar>();
        Acc = GetComponent<Swipe>();
        StartAnim = GetComponent<StartAnimation>();
    }

    void Start()
    {
        // Invoke calls by name, so EnableSmooRun must keep that name.
        Invoke("EnableSmooRun",2f);
        Lives.SetActive(true);
        LivesN.SetActive(true);
    }

    void EnableSmooRun()
    {
         Lives.SetActive(false);
        LivesN.SetActive(false);
    }
}
