/*
 * One player card on the PvP loading screen. UpdateItem fills it from a PvPTeamerData and slides
 * it in from the side, and UpdateProgress animates its loading bar. Progress reported while the
 * slide-in runs is only cached, then applied when the slide ends.
 */
using DG.Tweening;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class SyncPvpLoadingItem : BaseSubView
{
    public PvPTeamerData playerData;
    private Image img_head;
    private Text txt_name;
    private Text txt_lv;
    private Image img_job;
    private Image img_job_col;
    private Vector3 initPos;
    private Slider sld_progress;
    private GameObject go_progress;
    private bool isFinish;
    private float cacheProgress;
    /// <summary>
    /// Chooses the slide-in side. Set it before UpdateItem, which reads it for the start offset.
    /// </summary>
    public bool isLeft = true;

    public SyncPvpLoadingItem(GameObject go) : base(go)
    {
        img_head = GetComponent<Image>("Head/Icon");
        img_job = GetComponent<Image>("JobIcon/Icon");
        img_job_col = GetComponent<Image>("JobIcon/Icon/Handler/Fill");
        txt_name = GetComponent<Text>("Text/Name");
        txt_lv = GetComponent<Text>("Text/Level");
        sld_progress = GetComponent<Slider>("JobIcon");
        go_progress = GetGameObject("JobIcon");
        // The layout position is kept as the slide-in target.
        initPos = transform.localPosition;
        
    }

    public void UpdateItem(PvPTeamerData data)
    {
        playerData = data;
        Reset();
        if (data != null)
        {
            // The card starts 200 units left of its place when isLeft is true, or 200 right
            // otherwise, then tweens back in 0.3 s.
            transform.localPosition = initPos + Vector3.left * 200 * (isLeft ? 1 : -1);
            var tween = TweenPosition.Begin(gameObject, 0.3f, initPos, tweenCallBack);
            tween.method = Tweener.Method.BounceIn;
            CareerUtil.GetCareerIconSprite(img_job, data.career, "ui/syncpvp");
            HeaderUtil.SetHeadIcon(img_head, data.modelid);
            txt_name.text = data.name;
            txt_lv.text = "Lv " + data.level;
            
            gameObject.SetActive(true);
        }else
        {
            gameObject.SetActive(false);
        }
    }

    void Reset()
    {
        // Clears the progress state so a reused card starts empty and waits for its new slide-in.
        sld_progress.value = 0;
        isFinish = false;
        cacheProgress = 0;
    }

    private void tweenCallBack()
    {
        isFinish = true;
        UpdateProgress(cacheProgress);
    }

    public void UpdateProgress(float progress)
    {
        cacheProgress = progress;
        if (!isFinish) return;

        // The bar only moves forward. The tween takes twice the gap in seconds, so going from 0.2
        // to 0.7 takes 1 second.
        if (cacheProgress <= sld_progress.value) return;
        var cost = (cacheProgress - sld_progress.value) * 2;
        TweenSliderValue.Begin(go_progress, cost, cacheProgress);
    }

    public override void OnDispose()
    {
        gameObject = null;
        img_head = null;
        txt_name = null;
        txt_lv = null;
        img_job = null;
        img_job_col = null;
    }
}
