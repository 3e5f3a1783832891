/*
 * Turns moment network messages into client-side view data and keeps moment items in a shared,
 * reference-counted pool. Each MomentDataList holds its own ordered links (uid plus send time) and
 * a uid set, while the item objects live once in a MomentDataPool that several lists can share;
 * lists resolve indexes and keys through that pool. Adding to a list either inserts a new link and
 * pool entry or, for a uid it already holds, hands the new values to the pooled item's Copy, and
 * then re-sorts the links by time. MomentUploadImageData loads a local image file, makes thumbnail
 * and source textures and sprites, uploads both images, and merges their progress and completion
 * into one set of callbacks.
 */
using game_common.net_msg;
using System.Collections.Generic;
using System;

public class PlayerMomentNoticeData
{
  public string uid;
  public bool isLike;
  public string comments;
  public uint sendTime;
  public PlayerMomentSimplifyData playerData;
  public string simpleContent;

  public string name { get { return playerData.playerName;} }
  public int level {get { return playerData.level; } }

  public static PlayerMomentNoticeData Create(PlayerMomentsDataNoticeData msg)
  {
    PlayerMomentNoticeData data = new PlayerMomentNoticeData();
    data.uid = msg.uid;
    // The message carries the like flag as a number, and only 1 counts as liked, so any other
    // value, including 2, reads as false.
    data.isLike = msg.is_like == 1;
    // Comments longer than seven characters are cut to their first seven plus "...", so a
    // 10-character comment becomes 7 characters followed by three dots; shorter comments are kept
    // whole.
    if(msg.comments.Length>7)
      data.comments = msg.comments.Substring(0,7)+"...";
    else
      data.comments = msg.comments;
    data.sendTime = msg.send_time;
    // name and level read through playerData, so they depend on the wrapper and its simpleData
    // being filled here.
    data.playerData = new PlayerMomentSimplifyData();
    data.playerData.simpleData = msg.op_player_data;
    // An empty or null simple_content falls back to a localized word.
    if(string.IsNullOrEmpty(msg.simple_content))
      data.simpleContent = LanguageManager.GetWord(1001602);
    else
      data.simpleContent = msg.simple_content;
    return data;
  }

  public string sendTimeStr 
  { 
    get 
    { 
      return MomentUtil.GetMomentSendTime(this.sendTime);
    } 
  }
}

public class PlayerMomentData
{
  public uint playerId;
  public string playerName;
  public MomentPlayerIcon playerIcon;
  public int playerModelId;
  public int popularity;
  public string location;
  public int level;
  public int career;
  public string description;
  public int serverId;
  public PlayerAppearanceData appearance;
  public CityMomentInfo cityInfo;
  /// <summary>
  /// Returns an empty string unless city info exists with a positive city_code and a non-empty
  /// city_des; otherwise joins province and city with a middle dot, so province "A" and city "B"
  /// give "A·B".
  /// </summary>
  public string locationText
  {
    get
    {
      if(cityInfo == null || cityInfo.city_code<=0 || string.IsNullOrEmpty(cityInfo.city_des))
      {
        return "";
      }
      return cityInfo.province_des+"·"+cityInfo.city_des;
    }
  }

  /// <summary>
  /// The message's location goes into cityInfo, which locationText formats; the string field
  /// location is not set here.
  /// </summary>
  public static PlayerMomentData Create(MsgResponsePlayerMomentDatas msg)
  {
    return new PlayerMomentData()
    {
      playerId = msg.player_id,
      playerName = msg.player_name,
      playerIcon = msg.player_icon,
      playerModelId = msg.player_model_id,
      popularity = msg.popularity,
      level = msg.level,
      cityInfo = msg.location,
      career = msg.career,
      description = msg.description,
      serverId = msg.server_id,
      appearance = msg.appearance_data
    };
  }
}

/// <summary>
/// Read-only view over a PlayerMomentsSimpleData message; every property reads simpleData directly,
/// so simpleData must be assigned before any of them is used, and level, career and model id are
/// cast to int.
/// </summary>
public class PlayerMomentSimplifyData
{
  public PlayerMomentsSimpleData simpleData;

  public uint playerId
  {
    get
    {
      return simpleData.player_id;
    }
  }
  public string playerName
  {
    get
    {
      return simpleData.player_name;
    }
  }
  public int level
  {
    get
    {
      return (int)simpleData.player_level;
    }
  }
  public int career 
  { 
    get
    {
      return (int)simpleData.player_career;
    }
  }
  public int modelId
  {
    get
    {
      return (int)simpleData.player_model_id;
    }
  }
  public string playerIcon
  {
    get
    {
      return simpleData.player_icon;
    }
  }
}
/// <summary>
/// 动态数据池
/// </summary>
public class MomentDataPool
{
  public void Clear()
  {
    this.momentsPoolDic.Clear();
  }

  /// <summary>
  /// 数据池
  /// </summary>
  public Dictionary<string, MomentItemData> momentsPoolDic = new Dictionary<string,MomentItemData>();

  /// <summary>
  /// Getting a key that is not pooled returns null instead of throwing. Setting never inserts: for
  /// a pooled key it hands value to the stored item's Copy, so the stored object and every
  /// reference to it stay the same; for a missing key the assignment is ignored.
  /// </summary>
  public MomentItemData this[string key]
  {
    get
    {
      if(momentsPoolDic.ContainsKey(key))
      {
        return momentsPoolDic[key];
      }
      return null;
    }
    set
    {
      if(momentsPoolDic.ContainsKey(key))
      {
        momentsPoolDic[key].Copy(value);
      }
    }
  }

  public bool ContainsKey(string key)
  {
    return this.momentsPoolDic.ContainsKey(key);
  }
  /// <summary>
  /// Drops one reference: refCount is decremented first, and the entry is cleared and removed only
  /// when the count is zero or below, so an item with refCount 2 survives the first Remove (2 to 1)
  /// and is cleared on the second (1 to 0).
  /// </summary>
  public void Remove(string key)
  {
    if(!this.momentsPoolDic.ContainsKey(key))
      return;

    momentsPoolDic[key].refCount--;
    if(this.momentsPoolDic[key].refCount > 0)
      return;

    if(this.momentsPoolDic.ContainsKey(key))
    {
      this.momentsPoolDic[key].Clear();
      this.momentsPoolDic.Remove(key);
    }
  }
  /// <summary>
  /// Clears and removes the entry whatever its refCount, so any list still linking this uid gets
  /// null from the pool indexer afterwards.
  /// </summary>
  public void RemoveAll(string key)
  {
    if(!this.momentsPoolDic.ContainsKey(key))
      return;

    if(this.momentsPoolDic.ContainsKey(key))
    {
      this.momentsPoolDic[key].Clear();
      this.momentsPoolDic.Remove(key);
    }
  }
  /// <summary>
  /// Keyed by data.uid. For a uid already pooled, the existing object stays: the new data is passed
  /// to its Copy and refCount goes up by one. For a new uid, the passed object itself is stored
  /// with its refCount as it was.
  /// </summary>
  public void Add(MomentItemData data)
  {
    if(this.momentsPoolDic.ContainsKey(data.uid))
    {
      momentsPoolDic[data.uid].Copy(data);
      momentsPoolDic[data.uid].refCount++;
      return;
    }
    this.momentsPoolDic.Add(data.uid, data);
  }
}

/// <summary>
/// 本地数据连
/// </summary>
public class MomentDataLink
{
  public string uid;
  public uint sendTime;
  /// <summary>
  /// sendTime is captured when the link is made; a later pool update for the same uid does not
  /// change it, so sort order follows the value at link creation.
  /// </summary>
  public static MomentDataLink Create(MomentItemData data)
  {
    return new MomentDataLink()
    {
      uid = data.uid,
      sendTime = data.sendTime
    };
  }
}

/// <summary>
/// 动态数据列表
/// </summary>
public class MomentDataList
{
  /// <summary>
  /// The pool is shared rather than owned, so Clear on this list releases only the references this
  /// list holds.
  /// </summary>
  public MomentDataList(MomentDataPool datapool)
  {
    this.dataPool = datapool;

  }
  public MomentDataPool dataPool;
  public MomentRightViewType monmentType;
	/// <summary>
	/// momentsLinkList keeps display order, and momentsSet holds the same uids for fast membership
	/// checks; Prase, Add, Remove and Clear update both together.
	/// </summary>
	public List<MomentDataLink> momentsLinkList = new List<MomentDataLink>();
  public HashSet<string> momentsSet = new HashSet<string>();


  /// <summary>
  /// An index maps to a link, then the link's uid to the pool; an index past the end returns null,
  /// and setting through it updates the pooled item via Copy. A negative index reaches List's own
  /// range check.
  /// </summary>
  public MomentItemData this[int index]
	{
		get
		{
			if (momentsLinkList == null || index >= momentsLinkList.Count)
				return null;
			MomentDataLink link = momentsLinkList[index];
			return this.dataPool[link.uid];
		}
		set
		{
			if (momentsLinkList == null || index >= momentsLinkList.Count)
				return;
			MomentDataLink link = momentsLinkList[index];
			this.dataPool[link.uid] = value;
		}
	}

  /// <summary>
  /// Key access only succeeds for uids in this list's set, even when the pool holds that uid for
  /// another list.
  /// </summary>
  public MomentItemData this[string key]
	{
		get
		{
			if (momentsSet == null || !momentsSet.Contains(key))
				return null;
			return this.dataPool[key];
		}
		set
		{
			if (momentsSet == null || !momentsSet.Contains(key))
				return;
			this.dataPool[key] = value;
		}
	}

	public int count
	{
		get
		{
			if (momentsLinkList == null)
				return 0;
			return momentsLinkList.Count;
		}
	}
	
	/// <summary>
	/// Each message becomes a new MomentItemData; unseen uids add a set entry, a link and a pool
	/// entry, while repeated uids only refresh the pooled item. The sort runs once after the whole
	/// batch, so three new messages cost one sort rather than three.
	/// </summary>
	public void Prase(List<MomentsPerData> dataList)
	{
    for(int i=0;i<dataList.Count;++i)
    {
      MomentItemData data = new MomentItemData(dataList[i]);
      if(!this.momentsSet.Contains(data.uid))
      {
        this.momentsSet.Add(data.uid);
        this.momentsLinkList.Add(MomentDataLink.Create(data));
        this.dataPool.Add(data);
      }
      else
      {
        this.dataPool[data.uid] = data;
      }
    }
    this.momentsLinkList.Sort(MomentUtil.SortWithTime); 
	}

  /// <summary>
  /// Removes from the set and links first, then drops one pool reference, so the pooled object is
  /// cleared only when no reference remains.
  /// </summary>
  public void Remove(string key)
  {
    if(!this.momentsSet.Contains(key))
      return;
    this.momentsSet.Remove(key);
    this.momentsLinkList.RemoveAll(
      delegate(MomentDataLink item)
      {
        return item.uid == key;
      });
    this.dataPool.Remove(key);
  }

  public void Add(MomentsPerData data)
  {
    MomentItemData itemData = new MomentItemData(data);
    this.Add(itemData);
  }

  public void Add(MomentItemData item)
  {
    if(!this.momentsSet.Contains(item.uid))
    {
      this.momentsSet.Add(item.uid);
      this.momentsLinkList.Add(MomentDataLink.Create(item));
      this.dataPool.Add(item);
    }
    else
    {
      this.dataPool[item.uid] = item;
    }

    // Sorting runs after every single add, including updates whose links did not change.
    this.momentsLinkList.Sort(MomentUtil.SortWithTime); 
  }

  /// <summary>
  /// Releases one pool reference per uid this list holds, then empties its own set and links; the
  /// pool is not cleared wholesale because other lists can share it.
  /// </summary>
  public void Clear()
  {
    var ie = momentsSet.GetEnumerator();
    while(ie.MoveNext())
    {
      dataPool.Remove(ie.Current);
    }
    momentsSet.Clear();
    momentsLinkList.Clear();
  }
}

/// <summary>
/// 我的留念图片数据
/// </summary>
public class MomentUploadImageData
{
  // source
  public byte[] sourceBytes;
  // thumb
  public byte[] thumbBytes;
  // path
  public string sourcePath;
  // thumb texture
  public UnityEngine.Texture2D texture;
  // thumb sprite
  public UnityEngine.Sprite sprite;
  // source texture
  public UnityEngine.Texture2D sourTexture;
  // source sprite
  public UnityEngine.Sprite sourSprite;
  // upload progress
  public Action<float> onProcess;
  // upload finish
  public Action<MomentUploadImageData> onLoaded;
  // upload failed
  public Action<MomentUploadImageData> onError;
  // index
  public int index = -1;
  // upload info
  ImgUploadInfo _thumbUploadInfo;
  ImgUploadInfo _sourImgUploadInfo;


  /// <summary>
  /// 创建
  /// </summary>
  /// <param name="path"></param>
  /// <returns></returns>
  public static MomentUploadImageData Get(string path)
  {
    MomentUploadImageData data = new MomentUploadImageData();
    data.sourcePath = path;
    data.Init();
    return data;
  }


  /// <summary>
  /// Reads the whole file synchronously, so a missing path throws out of Get. Textures start at 2×2
  /// and LoadImage resizes them to the decoded image; the thumbnail, made by FixThumbImg with 128
  /// and 128, and the source each get their own texture and sprite, which Clear releases.
  /// </summary>
  public void Init()
  {
    this.sourceBytes = System.IO.File.ReadAllBytes(this.sourcePath);
    this.thumbBytes = PhotoUtil.FixThumbImg(this.sourceBytes, 128, 128, new UnityEngine.Color());
    this.texture = new UnityEngine.Texture2D(2, 2,UnityEngine.TextureFormat.RGB24, false);
    this.texture.LoadImage(this.thumbBytes);
    this.sprite = UGUITools.CreateSprite(this.texture);
    this.sourTexture = new UnityEngine.Texture2D(2, 2, UnityEngine.TextureFormat.RGB24, false);
    this.sourTexture.LoadImage(this.sourceBytes);
    this.sourSprite = UGUITools.CreateSprite(this.sourTexture);
  }
  /// <summary>
  /// 留念图片数据上传
  /// </summary>
  public void Upload()
  {
    // Both upload infos are assigned before either upload starts, because OnProgress and OnLoaded
    // read both fields and can be called for either upload.
    this._thumbUploadInfo = ImgUploadInfo.Get(this.thumbBytes, this.OnProgress,this.OnLoaded, ImgUploadInfo.ImgUseType.ImgThumb);
		this._sourImgUploadInfo = ImgUploadInfo.Get(this.sourceBytes, this.OnProgress, this.OnLoaded, ImgUploadInfo.ImgUseType.ImgNormal);
		ImgUploadManager.Instance.UploadImg(this._thumbUploadInfo);
    ImgUploadManager.Instance.UploadImg(this._sourImgUploadInfo);
  }

  /// <summary>
  /// 上传进度
  /// </summary>
  /// <param name="progress"></param>
  void OnProgress(float progress)
  {
    // Ignores the passed value and weights each upload's own process by its share of the bytes; a
    // 1,000-byte thumbnail at 1.0 and a 9,000-byte source at 0.5 give 0.1 + 0.45 = 0.55.
    float p = thumbBytes.Length / (float)(thumbBytes.Length+sourceBytes.Length)*this._thumbUploadInfo.process
      + sourceBytes.Length / (float)(thumbBytes.Length+sourceBytes.Length)*this._sourImgUploadInfo.process;
    if(this.onProcess != null)
      this.onProcess(p);
  }

  /// <summary>
  /// 上传完成
  /// </summary>
  void OnLoaded(ImgUploadInfo info)
  {
    // Each upload calls this when it finishes, but onLoaded fires only once both report isDone.
    if(this._thumbUploadInfo.isDone && this._sourImgUploadInfo.isDone)
    {
      if(this.onLoaded != null)
        this.onLoaded(this);
    }
  }

  /// <summary>
  /// 获取图片上传后的图片链接数据
  /// </summary>
  /// <returns></returns>
  public PicData GetPicData()
  {
    // Returns null while either upload is pending or if either failed; otherwise pairs the source
    // URL as pic_url with the thumbnail URL as small_pic_url.
    if(!this._thumbUploadInfo.isDone || !this._sourImgUploadInfo.isDone)
      return null;
    if(this._thumbUploadInfo.uploadFailed || this._sourImgUploadInfo.uploadFailed)
      return null;
    return new PicData()
    {
      pic_url = this._sourImgUploadInfo.url,
      small_pic_url = this._thumbUploadInfo.url
    };
  }

  /// <summary>
  /// 清除数据
  /// </summary>
  public void Clear()
  {
    // Drops the byte arrays and destroys the Unity objects, nulling each field so a repeated Clear
    // skips them; upload infos and callbacks are left as they are.
    this.sourceBytes = null;
    this.thumbBytes = null;

    if(null != this.texture)
    {
      UnityEngine.Object.Destroy(this.texture);
      this.texture = null;
    }
    if(null != this.sprite)
    {
      UnityEngine.Object.Destroy(this.sprite);
      this.sprite = null;
    }
    if(null != this.sourTexture)
    {
      UnityEngine.Object.Destroy(this.sourTexture);
      this.sourTexture = null;
    }
    if(null != this.sourSprite)
    {
      UnityEngine.Object.Destroy(this.sourSprite);
      this.sourSprite = null;
    }
  }
}
