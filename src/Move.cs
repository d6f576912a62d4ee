using UnityEngine;

/// <summary>
/// Flies along waypoints by keeping the current target in slot 0. Index a points at the next
/// waypoint to copy into that slot.
/// </summary>
public class Move : MonoBehaviour
{
    int a = 1;
    public GameObject[] waypoints;
    public float speedMoving = 0.02f;
    private int length;
    private int temp;
    bool isChange;
    bool isStop;

    // Use this for initialization
    void Start()
    {
        isStop = false;
        isChange = false;
        length = waypoints.Length;
    }

    // Update is called once per frame
    void Update()
    {
        // temp is always 0. Progress lives in a, and the array itself is rewritten as targets are
        // reached.
        temp = 0;
        print("Temp:\t" + temp + ":" + isChange + ":" + a);
        if (Vector3.Distance(transform.position, waypoints[temp].transform.position) > 0.1f && !isStop)
        {
            // The step is scaled by Time.timeScale, so movement freezes while the game is paused
            // at timeScale 0.
            transform.position = Vector3.MoveTowards(transform.position, waypoints[temp].transform.position, Time.timeScale * speedMoving);
            transform.LookAt(waypoints[temp].transform);
        }

        if (Vector3.Distance(transform.position, waypoints[temp].transform.position) <= 0.1f && !isStop)
        {
            isChange = true;
        }

        if (isChange && a < length)
        {
            isChange = false;
            // Reaching the target overwrites slot 0 with the next waypoint, so the original first
            // entry is lost.
            waypoints[temp] = waypoints[temp + a];
            a++;
        }

        // With 3 waypoints, a goes 1, 2, 3, and movement halts when the last waypoint, copied in as
        // a went to 3, is reached.
        if (isChange && a >= length)
        {
            isStop = true;
            print("Stop!!!!!!!!!");
        }
    }
}
