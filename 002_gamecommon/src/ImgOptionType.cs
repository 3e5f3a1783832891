/// <summary>What a downloaded image is for: GlobalImg downloads are handed on to BeautyControl.</summary>
public enum ImgOptionType
{
    None,
    Beauty,
    GlobalImg,
}
