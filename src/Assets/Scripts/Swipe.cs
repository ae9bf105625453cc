/*
 * Reads touches and moves this object 11 units left or right on a long sideways swipe, at most
 * once per touch.
 */
using UnityEngine;

public class Swipe : MonoBehaviour
{
    float distance;
    bool hasSwiped;
    Touch initialTouch = new Touch();

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                initialTouch = touch;
            }
            else if (touch.phase == TouchPhase.Moved && !hasSwiped)
            {
                // Deltas are start minus current, so a positive deltaX means the finger moved
                // left, which shifts the object toward negative x.
                float deltaX = initialTouch.position.x - touch.position.x;
                float deltaY = initialTouch.position.y - touch.position.y;
                distance = Mathf.Sqrt((deltaX * deltaX) + (deltaY * deltaY));
                bool swipedSideways = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);
                // A drag of 60 right and 30 up gives a distance of about 67, still under 100; at
                // 90 right and 45 up it is about 101, sideways with deltaX -90, so x grows by 11.
                if (distance > 100f)
                {
                      if (swipedSideways && deltaX > 0)
                    {
                         transform.position = new Vector3(transform.position.x - 11, transform.position.y, transform.position.z);
                    }

                      if (swipedSideways && deltaX < 0)
                    {
                         transform.position =new Vector3(transform.position.x + 11, transform.position.y, transform.position.z);
              
                    }
                
                    // Set even for mostly vertical swipes, so those use up the touch without
                    // moving; only Ended clears it.
                    hasSwiped = true;
                }
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                initialTouch = new Touch();
                hasSwiped = false;
            }

        }
    }
}
