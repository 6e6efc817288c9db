// Stand-in for iTweenX, the Lua-side helper for iTween: ease names and option keys for iTween argument tables.
using System;

public enum EaseType {
    easeInQuad,
    easeOutQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutCubic,
    easeInOutCubic,
    easeInQuart,
    easeOutQuart,
    easeInOutQuart,
    easeInQuint,
    easeOutQuint,
    easeInOutQuint,
    easeInSine,
    easeOutSine,
    easeInOutSine,
    easeInExpo,
    easeOutExpo,
    easeInOutExpo,
    easeInCirc,
    easeOutCirc,
    easeInOutCirc,
    linear,
    spring,
    easeInBounce,
    easeOutBounce,
    easeInOutBounce,
    easeInBack,
    easeOutBack,
    easeInOutBack,
    easeInElastic,
    easeOutElastic,
    easeInOutElastic,
    punch,
}

public static class iTweenX {
    // The "easetype" value iTween reads for each ease, indexed by EaseType.
    public static string[] easeTypes = Enum.GetNames(typeof(EaseType));

    public static string Ease(EaseType easeType) {
        return easeTypes[(int)easeType];
    }
}
