/*
 * Pauses and resumes touch steering by toggling the Swipe component on the same object.
 */
using UnityEngine;

public class PauseSwipe : MonoBehaviour
{
    public Swipe Acc;
    void Start()
    {
        Acc = GetComponent<Swipe>();
    }

    public void DisableAcc()
    {
        Acc.enabled = false;
    }

    public void EnableAcc()
    {
        Acc.enabled = true;
    }
}
