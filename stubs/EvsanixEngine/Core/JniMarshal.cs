// Stand-in for the marshalling delegates that the Java bindings generator emits beside the JNI peers
// of the engine's bindings (one per native method shape: P/L = a JNI pointer or object reference,
// I = int, Z = bool, V = no result). The peers hand them to JNINativeWrapper.CreateDelegate.
using System;

internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr native__this);
internal delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr native__this);
internal delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr native__this);
internal delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr native__this);
internal delegate void _JniMarshal_PPZ_V(IntPtr jnienv, IntPtr native__this, bool p0);
internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPL_L(IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z(IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate void _JniMarshal_PPLL_V(IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPLL_L(IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLLL_V(IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPLLL_L(IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLLL_V(IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLI_V(IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, int p2);
