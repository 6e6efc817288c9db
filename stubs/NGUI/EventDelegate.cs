// Stand-in for NGUI's EventDelegate: a callback a tween runs when it finishes.
public class EventDelegate {
    public delegate void Callback();

    private Callback mCallback;

    public EventDelegate(Callback call) {
        mCallback = call;
    }

    public bool Execute() {
        if (mCallback == null) {
            return false;
        }
        mCallback();
        return true;
    }
}
