// Stand-in for ShareSDK (cn.sharesdk.unity3d.ShareSDK, PlatformType, ResponseState): a sign-in that never authorises; its answers come on a later frame.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace cn.sharesdk.unity3d {
    public enum PlatformType {
        Facebook = 10,
        FaceBook = Facebook
    }

    public enum ResponseState {
        Success = 1,
        Fail = 2,
        Cancel = 3
    }

    /// <summary>
    /// Authorize and GetUserInfo return a request id and, on a later frame, call authHandler /
    /// showUserHandler with ResponseState.Fail and the data {"msg": ..., "stack": ""}. Nothing is
    /// ever authorised: IsAuthorized is false and GetAuthInfo is empty.
    /// </summary>
    public class ShareSDK : MonoBehaviour {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler authHandler;
        public EventHandler showUserHandler;

        int m_LastReqID;
        readonly List<Answer> m_Answers = new List<Answer>();

        class Answer {
            internal int frame;
            internal int reqID;
            internal PlatformType type;
            internal bool userInfo;
        }

        public int Authorize(PlatformType platform) {
            return Ask(platform, false);
        }

        public int GetUserInfo(PlatformType platform) {
            return Ask(platform, true);
        }

        public void CancelAuthorize(PlatformType platform) {
        }

        public bool IsAuthorized(PlatformType platform) {
            return false;
        }

        public Hashtable GetAuthInfo(PlatformType platform) {
            return new Hashtable();
        }

        int Ask(PlatformType platform, bool userInfo) {
            Answer answer = new Answer();
            answer.frame = Time.frameCount;
            answer.reqID = ++m_LastReqID;
            answer.type = platform;
            answer.userInfo = userInfo;
            m_Answers.Add(answer);
            return answer.reqID;
        }

        void Update() {
            while (m_Answers.Count > 0 && m_Answers[0].frame < Time.frameCount) {
                Answer answer = m_Answers[0];
                m_Answers.RemoveAt(0);
                Hashtable data = new Hashtable();
                data["msg"] = "ShareSDK stand-in: " + answer.type + " sign-in is not available";
                data["stack"] = "";
                EventHandler handler = answer.userInfo ? showUserHandler : authHandler;
                if (handler != null) handler(answer.reqID, ResponseState.Fail, answer.type, data);
            }
        }
    }
}
