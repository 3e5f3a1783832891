/*
 * Stores the mail list, keyed by mail uid, and keeps it in sync with server mail batches. Each
 * batch method applies its per-mail add, update or remove, then sends events so the mail UI can
 * refresh and show the unread state. Adding a mail decodes its text parameters, drops attachments
 * with no item id, and may post a notice whose click sends a read request through MailModel.
 * SortedMailItemInfoList turns the dictionary into display order: unread mails first, then read
 * mails with unclaimed attachments, then the rest, each newest first.
 */
using ProtoBuf;
using game_common.net_msg;
using System.Collections.Generic;
using System;

public class MailItemInfo
{
    /// <summary>
    /// Not set anywhere in this list class; display code reads read and attachment state from
    /// mailStruct.
    /// </summary>
    public MailState state;
    public MailStruct mailStruct = new MailStruct();
    /// <summary>
    /// Five slots matching param1..param5. A slot stays null when its parameter string is empty.
    /// </summary>
    public object[] paramList = new object[5];
}


public class MailItemInfoList
{
    /// <summary>
    /// Main store, keyed by mail uid. A uid appears at most once, because adds skip keys that
    /// already exist.
    /// </summary>
    Dictionary<int, MailItemInfo> _mailItemInfoList;
    /// <summary>
    /// Cleared by MailModel but not filled by any method here; GetNotReadMail builds its own
    /// dictionary instead.
    /// </summary>
    Dictionary<int, MailItemInfo> _notReadMailInfoList;

    public MailItemInfoList()
    {
        _mailItemInfoList = new Dictionary<int, MailItemInfo>();
        _notReadMailInfoList = new Dictionary<int, MailItemInfo>();
    }

    public Dictionary<int, MailItemInfo> mailItemInfoList
    {
        get { return _mailItemInfoList; }
    }

    public Dictionary<int, MailItemInfo> notReadMailInfoList
    {
        get { return _notReadMailInfoList; }
    }

    int _defaultSelectMail = -10000;

    /// <summary>
    /// Rebuilds from a full list: clears the store, re-adds each mail, then sends OnInitMailList.
    /// OnHasNotReadMail is sent only if at least one stored mail is unread. A null list leaves the
    /// old data untouched.
    /// </summary>
    public void InitOrOverMailItemInfoList(List<MailStruct> mailStructList)
    {
        if (mailStructList == null)
        {
            return;
        }
        _mailItemInfoList.Clear();
        for (int i = 0; i < mailStructList.Count; ++i)
        {
            AddMailItemInfoList(mailStructList[i]);
        }
        EventManager.Send(EventEnum.OnInitMailList);
        if (GetNotReadMail().Count > 0)
        {
            EventManager.Send(EventEnum.OnHasNotReadMail,"WndFriend");
        }
        
    }

    /// <summary>
    /// Merges new mails and always shows the "new mail" tip after the loop, even when every mail
    /// was skipped as a duplicate or for missing config.
    /// </summary>
    public void AddMailItemInfoList(List<MailStruct> mailStructList)
    {
        if (mailStructList == null)
        {
            return;
        }
        for (int i = 0; i < mailStructList.Count; ++i)
        {
            AddMailItemInfoList(mailStructList[i]);
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1000881));
        EventManager.Send(EventEnum.OnAddMailSuccess);
        if (GetNotReadMail().Count > 0)
        {
            EventManager.Send(EventEnum.OnHasNotReadMail, "WndFriend");
        }
    }
    /// <summary>
    /// OnAllMailHasReaded is sent only when no stored mail is left unread after the update.
    /// </summary>
    public void UpdateMailItemInfoList(List<MailStruct> mailStructList)
    {
        if (mailStructList == null)
        {
            return;
        }
        for (int i = 0; i < mailStructList.Count; ++i)
        {
            UpdateMailItemInfo(mailStructList[i]);
        }
        EventManager.Send(EventEnum.OnUpdateMailView, mailStructList);
        if (GetNotReadMail().Count == 0)
        {
            EventManager.Send(EventEnum.OnAllMailHasReaded,"WndFriend");
        }
    }

    /// <summary>
    /// Mails missing from the store are only logged; the OnRemoveMail event still carries the whole
    /// input list.
    /// </summary>
    public void RemoveMailItemInfoList(List<MailStruct> mailStructList)
    {
        if (mailStructList == null)
        {
            return;
        }
        for (int i = 0; i < mailStructList.Count; ++i)
        {
            RemoveMailItemInfo(mailStructList[i]);
        }
        EventManager.Send(EventEnum.OnRemoveMail, mailStructList);
    }

    /// <summary>
    /// Builds a new list on every read. For example, unread D (sent 50) and read mails A (sent 100,
    /// unclaimed attachment), B (200, no attachment) and C (300, attachment claimed) come out as D,
    /// A, C, B.
    /// </summary>
    public List<MailItemInfo> SortedMailItemInfoList
    {
        get
        {
            List<MailItemInfo> result = new List<MailItemInfo>();
            List<MailItemInfo> noReadList = new List<MailItemInfo>();
            List<MailItemInfo> readList = new List<MailItemInfo>();

            var emil = _mailItemInfoList.GetEnumerator();
            while(emil.MoveNext())
            {
                var info = emil.Current.Value;
                if (info.mailStruct.isread == 0)
                {
                    noReadList.Add(info);
                }
                else
                {
                    readList.Add(info);
                }
            }
            noReadList.Sort(MailCompare);

            List<MailItemInfo> emptyAttachList = new List<MailItemInfo>();
            List<MailItemInfo> attachedList = new List<MailItemInfo>();
            for (int i = 0; i < readList.Count; i++)
            {
                MailItemInfo info = readList[i];
                // Read mails with a null or empty attachment list, or with isgetattach == 1, count
                // as having nothing to claim.
                if (info.mailStruct.attachs == null || info.mailStruct.attachs.Count == 0
                    || info.mailStruct.isgetattach == 1)
                {
                    emptyAttachList.Add(info);
                }
                else
                {
                    attachedList.Add(info);
                }
            }
            emptyAttachList.Sort(MailCompare);
            attachedList.Sort(MailCompare);
            // The final order of this group is isgetattach ascending, then newest first. Ties on
            // both keys have no fixed order, because List.Sort is not stable.
            attachedList.Sort(delegate (MailItemInfo a, MailItemInfo b)
            {
                if (a.mailStruct.isgetattach != b.mailStruct.isgetattach)
                {
                    return a.mailStruct.isgetattach.CompareTo(b.mailStruct.isgetattach);
                }
                else
                {
                    return MailCompare(a, b);
                }
            });

            readList.Clear();
            readList.AddRange(attachedList);
            readList.AddRange(emptyAttachList);

            result.AddRange(noReadList); //未读邮件
            result.AddRange(readList);

            return result;
        }
    }

    /// <summary>
    /// Compares b to a, so sorting with it puts larger send times first.
    /// </summary>
    int MailCompare(MailItemInfo a, MailItemInfo b)
    {
        return b.mailStruct.sendtime.CompareTo(a.mailStruct.sendtime);
    }

    /// <summary>
    /// Builds a new dictionary of unread mails on every call; the field of the same name is not
    /// touched.
    /// </summary>
    public Dictionary<int, MailItemInfo> GetNotReadMail()
    {
        Dictionary<int, MailItemInfo> _notReadMailInfoList = new Dictionary<int, MailItemInfo>();
        var emil = _mailItemInfoList.GetEnumerator();
        while (emil.MoveNext())
        {
            var info = emil.Current.Value;
            if (info.mailStruct.isread == 0)
            {
                _notReadMailInfoList.Add(info.mailStruct.uid, info);
            }
        }
        return _notReadMailInfoList;
    }

    /// <summary>
    /// Counts mails with isgetattach == 0 and at least one attachment. Mails never added, because
    /// their config was missing, are not counted.
    /// </summary>
    public int GetNotGetAttachMailCount()
    {
        var emil = _mailItemInfoList.GetEnumerator();
        int count = 0;
        while (emil.MoveNext())
        {
            var info = emil.Current.Value;
            if (info.mailStruct.isgetattach == 0 && info.mailStruct.attachs.Count > 0)
            {
                count++;
            }
        }
        return count;
    }

    public void AddMailItemInfoList(MailStruct mailStruct)
    {
        // Duplicate uids are logged and ignored, so resending the same mail keeps the first copy.
        if (!_mailItemInfoList.ContainsKey(mailStruct.uid))
        {
            MailItemInfo info = new MailItemInfo();
            info.mailStruct = mailStruct;


            // Each non-empty parameter string is decoded into the slot with the same index; empty
            // strings leave null.
            if (mailStruct.param1 != "")
            {
                info.paramList[0] = MessageDecodeUtil.DecodeParam(mailStruct.param1);
            }

            if (mailStruct.param2 != "")
            {
                info.paramList[1] = MessageDecodeUtil.DecodeParam(mailStruct.param2);
            }

            if (mailStruct.param3 != "")
            {
                info.paramList[2] = MessageDecodeUtil.DecodeParam(mailStruct.param3);
            }

            if (mailStruct.param4 != "")
            {
                info.paramList[3] = MessageDecodeUtil.DecodeParam(mailStruct.param4);
            }

            if (mailStruct.param5 != "")
            {
                info.paramList[4] = MessageDecodeUtil.DecodeParam(mailStruct.param5);
            }

            ConfigMail config = ConfigManager.GetConfig<ConfigMail>(info.mailStruct.mailid);
            // A mail whose mailid has no ConfigMail row is dropped: it is not stored and gets no
            // notice.
            if (config == null)
            {
                return;
            }
            _mailItemInfoList.Add(mailStruct.uid, info);

            // Keeps only attachments with itemid > 0. The filtered list replaces the one on the
            // struct, which is now held by the stored info.
            List<MailAttach> list = new List<MailAttach>();
            for (int i = 0; i < mailStruct.attachs.Count; i++)
            {
                if (mailStruct.attachs[i].itemid > 0)
                {
                    list.Add(mailStruct.attachs[i]);
                }
            }
            mailStruct.attachs = list;

            AddNotice(mailStruct);
        }
        else
        {
            Log.LogWarning("add same key mail check the mail uid :" + mailStruct.uid);
        }
    }

    /// <summary>
    /// Replaces the stored struct with the new one, so fields missing from the update are not kept
    /// from the old copy. OnGotMailAttach is sent only on the change from unclaimed to claimed.
    /// </summary>
    public void UpdateMailItemInfo(MailStruct mailStruct)
    {
        if (_mailItemInfoList.ContainsKey(mailStruct.uid))
        {
			
            MailItemInfo info = _mailItemInfoList[mailStruct.uid];
            // Read before the struct is replaced, because the old value is needed to detect the
            // transition.
            bool oldGetAttach = info.mailStruct.isgetattach == 1 ? true : false;
            info.mailStruct = mailStruct;

            List<MailAttach> list = new List<MailAttach>();
            for (int i = 0; i < mailStruct.attachs.Count; i++)
            {
                if (mailStruct.attachs[i].itemid > 0)
                {
                    list.Add(mailStruct.attachs[i]);
                }
            }
            info.mailStruct.attachs = list;

            if (!oldGetAttach && info.mailStruct.isgetattach == 1)
            {
                EventManager.Send(EventEnum.OnGotMailAttach, mailStruct.uid);
            }
            AddNotice(mailStruct);
        }
        else
        {
            Log.LogNormal("update not exist mail uid:" + mailStruct.uid);
        }
    }

    public void RemoveMailItemInfo(MailStruct mailStruct)
    {
        if (_mailItemInfoList.ContainsKey(mailStruct.uid))
        {
            _mailItemInfoList.Remove(mailStruct.uid);
        }
        else
        {
            Log.LogNormal("remove not exit mail uid:" + mailStruct.uid);
        }
    }

    public MailItemInfo GetMailItemInfoByUid(int uid)
    {
        if (_mailItemInfoList.ContainsKey(uid))
        {
            return _mailItemInfoList[uid];
        }
        else
        {
            Log.LogNormal("cannot find the id:" + uid + "mailItemInfo");
            return null;
        }
    }

    /// <summary>
    /// Returns the first non-null value in the dictionary's enumeration order, which is not the
    /// sorted display order. Returns null when the store is empty.
    /// </summary>
    public MailItemInfo GetDefaultMailItemInfo
    {
        get
        {
            if (_mailItemInfoList.Count > 0)
            {
                foreach (KeyValuePair<int, MailItemInfo> mailInfo in _mailItemInfoList)
                {
                    if (mailInfo.Value != null)
                    {
                        return mailInfo.Value;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Posts a notice only for unread mails whose config has AddNotice == 1. Clicking the notice
    /// sends a read request for that mail uid and forwards the click as OnMailAddNoticeClicked.
    /// </summary>
    private void AddNotice(MailStruct mailStruct)
    {
        if (mailStruct.isread == 1)
        {
            return;
        }
        ConfigMail config = ConfigManager.GetConfig<ConfigMail>(mailStruct.mailid);
        if (config == null || config.AddNotice != 1)
        {
            return;
        }

        EventManager.Send(EventEnum.OnNoticeUpdate, true);

        WndNotice.AddNotice(config.Title, config.Content, mailStruct, (obj) =>
        {
            NoticeInfo info = obj as NoticeInfo;
            // The notice hands back the MailStruct passed to AddNotice as its data, so the cast
            // recovers this mail.
            MailStruct mail = info.data as MailStruct;
            ModelManager.Get<MailModel>().OnMsgReadMailRequest(mail.uid);
            EventManager.Send(EventEnum.OnMailAddNoticeClicked, obj);
        });
    }
}
