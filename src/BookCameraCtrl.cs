/*
 * Each frame places this object at the follow transform's local position and turns it to face the
 * target.
 */
using UnityEngine;

public class BookCameraCtrl : MonoBehaviour
{
    private Transform transSelf;
    public Transform follow;
    public Transform target;
    private float followSpeed = 100;
    void Awake()
    {
        transSelf = this.transform;
    }

    void Update()
    {
        // Lerp clamps t to 1, so at timeScale 1 the factor is 100 and the position jumps straight
        // to follow; it only lags below timeScale 0.01, and stays put at 0.
        transSelf.localPosition = Vector3.Lerp(transSelf.localPosition, follow.localPosition, Time.timeScale * followSpeed);
        transSelf.LookAt(target);
    }
}
