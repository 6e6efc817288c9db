// Stand-in for NGUI (NGUITools): the helper that moves an object and everything under it to a layer.
using UnityEngine;

public static class NGUITools {
    public static void SetLayer(GameObject go, int layer) {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++) {
            SetLayer(t.GetChild(i).gameObject, layer);
        }
    }
}
