/*
 * Detail panel for the rune in one hole. On top of the attribute list it adds an inlay cell and
 * unload, change and back buttons. Change and back only raise caller-supplied callbacks; unload
 * asks the model to empty the hole set by SetRoleHoleConfig.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class RunesAttSingleView : RunesAttText
{
    UIButton btnUnload;
    UIButton btnChange;
    UIButton btback;

    public Action changeRunes;
    public int hole_index;
    protected RuneItemInlayCell runecell1;
    public Action _clickBackCallBack;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_gameObject">_gameObject</param>
    /// <param name="index">索引</param>
    public RunesAttSingleView(GameObject _gameObject, int index) : base(_gameObject, index)
    {

    }
    /// <summary>
    /// The base constructor calls this override, so the cell and buttons exist before this class's
    /// empty constructor body runs.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();

        runecell1 = new RuneItemInlayCell();
        runecell1.go = GetGameObject("itemrune");
        btnUnload = GetGameObject("btnunload").AddComponent<UIButton>();
        btnChange = GetGameObject("btnchange").AddComponent<UIButton>();
        btnUnload._onClick = OnClickUnload;
        btnChange._onClick = OnClickChange;

        btback = GetGameObject("btback").AddComponent<UIButton>();
        btback._onClick = onCLickBack;

    }
    private void onCLickBack(GameObject obj)
    {
        if (_clickBackCallBack != null)
            _clickBackCallBack();
    }
    void OnClickChange(GameObject obj)
    {
        if(changeRunes!=null)
        changeRunes();
    }

    public override void SetDataObj(object obj)
    {
        base.SetDataObj(obj);
    }


    public void SetRoleHoleConfig(ConfigRuneholeconfig c)
    {
        // Zero means no hole is selected, which is also the result for a null config.
        hole_index = 0 ;
        if (c != null)
            hole_index = c.ID;
    }


    void OnClickUnload(GameObject obj)
    {
        // With no hole selected, only a tip is shown and no request goes out.
        if (hole_index == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001885));
            return;
        }
        ModelManager.Get<RunesModel>().RequestUnloadRune(hole_index);
    }


    public void Dispose()
    {
        changeRunes = null;
    }
}
