/*
 * Privacy consent dialog opened from the login screen or from settings. SetType arranges the
 * visible controls and restores the consent toggle from the PlayerPrefs key "isAgreePricy". Login
 * buttons run their callbacks only while the toggle is on, and consent is then saved as 1.
 * OnDisable clears both callbacks, so the caller must assign them again each time the dialog is
 * shown.
 */
using UnityEngine;
using Ixvera.Common;
using MileTro;
using UnityEngine.UI;
using System;

public class PrivacyDlg : MonoBehaviour
{
    GameObject facebookLoginOb;
    GameObject guestLoginOb;
    GameObject closeBtnOb;
	Toggle privacyCheck;
    RectTransform scrollViewRt;
    /// <summary>
    /// Applied to the scroll view only in Setting mode. Login mode keeps the prefab's size.
    /// </summary>
    Vector2 scrollViewSize = new Vector2(511, 920);
    public Action onGuestLogin;
    public Action onFacebookLogin;
    OpenPrivacyDlgFrom type;

    void Awake()
    {
        UICtrlPair pair = GetComponent<UICtrlPair>();
        facebookLoginOb = pair.GetCtrl("FacebookLogin");
        guestLoginOb = pair.GetCtrl("GuestLogin");
        closeBtnOb = pair.GetCtrl("CloseBtn");
        scrollViewRt = pair.GetCtrlComponent<RectTransform>("ScrollView");
        pair.GetCtrlComponent<Button>("FacebookLogin").onClick.AddListener(OnFacebookLoginBtn);
        pair.GetCtrlComponent<Button>("GuestLogin").onClick.AddListener(OnGuestLoginBtn);
        pair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
		privacyCheck = pair.GetCtrlComponent<Toggle>("PrivacyCheck");
    }

    public void SetType(OpenPrivacyDlgFrom type)
    {
        this.type = type;
        ShowType();
        // Only a stored 1 turns the toggle on. Otherwise the toggle keeps its current state.
        int privacy = PlayerPrefs.GetInt ("isAgreePricy", 0);
        if (privacy == 1)
            privacyCheck.isOn = true;
    }

    void ShowType()
    {
        closeBtnOb.SetActive(type == OpenPrivacyDlgFrom.Setting);
        // The Facebook button appears only in Login mode of foreign builds, while the guest button
        // appears in any Login mode.
        facebookLoginOb.SetActive(type == OpenPrivacyDlgFrom.Login && GlobalConst.Foreign);
        guestLoginOb.SetActive(type == OpenPrivacyDlgFrom.Login);
        privacyCheck.gameObject.SetActive(type == OpenPrivacyDlgFrom.Login);
        if (type == OpenPrivacyDlgFrom.Setting)
            scrollViewRt.sizeDelta = scrollViewSize;
    }

    void OnDisable()
    {
        Clear();
    }

    void OnGuestLoginBtn()
    {
        // The callback runs only when consent is given and a callback is set. Without consent a
        // warning is shown instead.
        if(AgreePrivacy())
        if (onGuestLogin != null)
            onGuestLogin();
    }

    void OnFacebookLoginBtn()
    {
        if(AgreePrivacy())
        if (onFacebookLogin != null)
            onFacebookLogin();
    }

    void OnCloseBtn()
    {
        DlgMgr.Instance.CloseDlg("PrivacyDlg");
    }

    bool AgreePrivacy()
    {
        if (privacyCheck.isOn)
        {
            // Once saved, consent persists across sessions. This class never writes 0 back.
            PlayerPrefs.SetInt("isAgreePricy", 1);
            return true;
        }
        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("PrivacyWarning"));
        return false;
    }

    void Clear()
    {
        if (onGuestLogin != null)
            onGuestLogin = null;
        if (onFacebookLogin != null)
            onFacebookLogin = null;
    }
}
