/*
 * Caps the text in an NGUI UIInput at a length chosen by the input's kind, with the measure taken
 * by Helper.GetStringCharLength. Awake picks the limit from mInputType. OnInputContent, meant to
 * run on each input change, trims the text from the end until it fits. It then pins characterLimit
 * to the trimmed length, so no more can be typed.
 */
using System.Collections.Generic;
using UnityEngine;
using DataStyle;

public class UIInputLimitHelper : MonoBehaviour {

    public InputType mInputType;
    public UIInput ChatInput;

    int contentlimit;
    void Awake()
    {
        if (ChatInput == null)
        {
            ChatInput = GetComponent<UIInput>();
        }

        // The Account kind, like any kind missing from the switch, leaves contentlimit at 0, and
        // OnInputContent treats 0 as no limit.
        switch(mInputType)
        {
            case InputType.Broad:
                contentlimit = GameDefine.CHAT_BROAD_LENGTH;
                break;
            case InputType.Email:
                contentlimit = GameDefine.CHAT_EMAIL_LENGTH;
                break;
            case InputType.PrivateChat:
                contentlimit = GameDefine.CHAT_PRIVATE_LENGTH;
                break;
            case InputType.Name:
                contentlimit = GameDefine.NAME_LENGTH;
                break;
            case InputType.Signature:
                contentlimit = GameDefine.SIGNATURE_LENGTH;
                break;
            case InputType.Account:
                break;
            case InputType.Slogan:
                contentlimit = GameDefine.SLOGAN_LENGTH;
                break;
        }
    }

    public void OnInputContent()
    {
        if (string.IsNullOrEmpty(ChatInput.value))
        {
            return;
        }
        //判断字节数
        if (contentlimit > 0 && Helper.GetStringCharLength(ChatInput.value) > contentlimit)
        {
            // Remove(i) drops everything from index i on, and the text shrinks by one character
            // each pass, so each step cuts the last character and re-measures.
            for (int i = ChatInput.value.Length - 1; i > 0; i--)
            {
                if (Helper.GetStringCharLength(ChatInput.value) > contentlimit)
                {
                    ChatInput.value = ChatInput.value.Remove(i);
                }
                else
                {
                    ChatInput.characterLimit = ChatInput.value.Length;
                    break;
                }
            }
        }
        else
        {
            // Text within the limit clears the character cap set during trimming.
            ChatInput.characterLimit = 0;
        }
    }
}
