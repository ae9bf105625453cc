/*
 * Moves the object back and forth along x in a looping four-step pattern, one 10-unit step every 2
 * seconds. Start chooses one of three cycles by comparing two random values. Each step method
 * moves the transform and schedules the next step by name with Invoke. The fourth step schedules
 * the first again, so the cycle repeats with no end condition here.
 */
using UnityEngine;

public class MonkeyPatrol : MonoBehaviour
{
    private void Start()
    {
        // The integer Range excludes its maximum, so each value is 1, 2 or 3. Of the 9 possible
        // pairs, 3 choose FirstMethod, 3 choose First and 3 choose F.
        int random1 = Random.Range(1, 4);
        int random2 = Random.Range(1, 4);

        if (random1 > random2)
        {
            FirstMethod();
        }
        else if (random2 == random1)
        {
            First();
        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            // Unlike the other two branches, the first move here waits 2 seconds. After that, F
            // follows the same +10, -10, -10, +10 pattern as FirstMethod.
            Invoke("F", 2);
        }

    }

    /// <summary>
    /// Right-first cycle traced from a start x0: the steps give x0+10, then x0, then x0-10, then
    /// x0. Each loop of four steps therefore ends where it began.
    /// </summary>
    private void FirstMethod()
    {
        transform.position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);
        // Invoke finds the method by its name string, so renaming any step method also means
        // changing this string.
        Invoke("SecMethod", 2);
    }
    private void SecMethod()
    {
        transform.position = new Vector3(transform.position.x - 10, transform.position.y, transform.position.z);
        Invoke("ThirdMethod", 2);
    }

    private void ThirdMethod()
    {
        transform.position = new Vector3(transform.position.x - 10, transform.position.y, transform.position.z);
        Invoke("FourthMethod", 2);
    }
    private void FourthMethod()
    {
        transform.position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);
        Invoke("FirstMethod", 2);
    }

    /// <summary>
    /// Left-first mirror cycle: the steps give x0-10, then x0, then x0+10, then x0.
    /// </summary>
    private void First()
    {
        transform.position = new Vector3(transform.position.x - 10, transform.position.y, transform.position.z);
        Invoke("Sec", 2);
    }
    private void Sec()
    {
        transform.position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);
        Invoke("Third", 2);
    }

    private void Third()
    {
        transform.position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);
        Invoke("Fourth", 2);
    }

    private void Fourth()
    {
        transform.position = new Vector3(transform.position.x - 10, transform.position.y, transform.position.z);
        Invoke("First", 2);
    }

    private void F()
    {
        transform.position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);
        Invoke("S", 2);
    }
    private void S()
    {
        transform.position = new Vector3(transform.position.x - 10, transform.position.y, transform.position.z);
        Invoke("T", 2);
    }

    private void T()
    {
        transform.position = new Vector3(transform.position.x - 10, transform.position.y, transform.position.z);
        Invoke("FT", 2);
    }
    private void FT()
    {
        transform.position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);
        Invoke("F", 2);
    }

}
