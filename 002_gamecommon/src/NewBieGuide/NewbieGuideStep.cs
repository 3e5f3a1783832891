/*
 * Builds one newbie-guide step from a step config row and derives the dialog position, direction,
 * effect offset and effect size from its list parameters. Prase is the entry point: it sets the
 * configs and paragraph id before anything reads them, then fills the derived values. The
 * pass-through properties and Finish read stepCfg and paragraphCfg, so they need an object built
 * by Prase. Finish uses the paragraph's autoCommit value to choose between reporting through
 * NewbieGuideModel and updating that model's paragraph in allGuideDic.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace NewBieGuide
{
    /// <summary>
    /// 新手引导每个步骤的数据
    /// </summary>
    public class NewbieGuideStep
    {
        public bool isDone;
        public bool isWeak;                     //是否是可以跳过的的步骤
        public int paragraphId;                 //所在段落的id
        public ConfigNewbieparagraph paragraphCfg;
        public Vector2 descPos;                 //对话框的位置
        public Vector2 offsetPos;               //特效相对于操作框的位置
        public float descDirectionY;            //对话框的朝向
        public float effWidth;                  //特效宽度
        public float effHeight;                 //特效高度
        public NewbieGuideOption option;
        public ConfigNewbiestep stepCfg;

        /// <summary>
        /// Each property reads stepCfg, so it throws a NullReferenceException until stepCfg is
        /// assigned.
        /// </summary>
        public int Id                { get { return stepCfg.ID; } }
        public int effectType        { get { return stepCfg.effectType; } }
        public string des            { get { return stepCfg.desc; } }
        public int voiceId           { get { return stepCfg.voiceid; } }
        public int careerLimit       { get { return stepCfg.careerLimit; } }
        public int keyCode           { get { return stepCfg.keyCode; } }
        public int descType          { get { return stepCfg.descBgType; } }
        public int changeSceneOption { get { return stepCfg.changeSceneOption; } }

        /// <summary>
        /// 初始化对话框位置，朝向
        /// </summary>
        public void InitDesc()
        {
            List<float> temp = stepCfg.descParam;

            // A null or empty offset gives (0,0); a non-empty list must hold at least two values,
            // because indexes 0 and 1 are both read.
            if (null == stepCfg.offset || 0 == stepCfg.offset.Count)
            {
                offsetPos = new Vector2(0, 0);
            }
            else
            {
                offsetPos = new Vector2(stepCfg.offset[0], stepCfg.offset[1]);
            }
            // Fewer than two values zero both the position and the direction, and the return skips
            // the direction read. For example, {120,-40} gives descPos (120,-40) with direction 0,
            // while {120,-40,1} gives direction 1.
            if(null == temp || temp.Count < 2)
            {
                descPos = new Vector2(0, 0);
                descDirectionY = 0;
                return;
            }
            descPos = new Vector2(temp[0], temp[1]);
       
            if(temp.Count >= 3)
            {
                descDirectionY = temp[2];
            }
            else
            {
                descDirectionY = 0;
            }
            
        }

        /// <summary>
        /// 特效的相关操作
        /// </summary>
        private void InitEffectRect()
        {
            List<float> temp = stepCfg.effectParams;
            // Only the first two values are used as width and height, and any extra values are
            // ignored.
            if (null == temp || temp.Count < 2)
            {
                effWidth = 0;
                effHeight = 0;
                return;
            }
            else
            {
                effWidth = temp[0];
                effHeight = temp[1];
                return;
            }
        }
        
        /// <summary>
        /// The same id is both stored as paragraphId and used to look up the paragraph config.
        /// stepCfg and paragraphId are set before NewbieGuideOption.Get receives the item, and the
        /// Init calls run last.
        /// </summary>
        public static NewbieGuideStep Prase(ConfigNewbiestep cfg, int id)
        {
            NewbieGuideStep item = new NewbieGuideStep();
            item.stepCfg = cfg;
            item.paragraphId = id;

            item.paragraphCfg = ConfigManager.GetConfig<ConfigNewbieparagraph>(id);
            item.option = NewbieGuideOption.Get(item);
           
            item.InitDesc();
            item.InitEffectRect();

            return item;
        }

        /// <summary>
        /// The model is looked up again on every access rather than cached.
        /// </summary>
        private NewbieGuideModel guideModel { get { return ModelManager.Get<NewbieGuideModel>(); } }


        /// <summary>
        /// 把引导步骤置灰，并推动下一步的执行
        /// </summary>
        public void Finish(bool needExcuteNextStep = true)
        {
            // With autoCommit 0, the step is sent through ReqUpdateNewbieInfo and the local
            // paragraph object is left untouched.
            if (0 == paragraphCfg.autoCommit)
            {
                ModelManager.Get<NewbieGuideModel>().ReqUpdateNewbieInfo(paragraphId, Id);
            }
            else if (2 == paragraphCfg.autoCommit)
            {
                //如果存在该步骤引导，且该步骤是它的最后一步
                if (guideModel.allGuideDic.ContainsKey(paragraphId))
                {
                    NewbieGuideParagraph topGuide = guideModel.allGuideDic[paragraphId];
                    // FinishSingleStep is used when the caller wants the guide to advance;
                    // SetStepFinishState only records the step as finished.
                    if (needExcuteNextStep)
                    {
                        topGuide.FinishSingleStep(stepCfg.ID);
                    }
                    else
                    {
                        topGuide.SetStepFinishState(stepCfg.ID);
                    }
                    
                    // For stepList {101,102,103}, step 103 gives idx 2, which equals Count-1, so
                    // FinishAll closes the paragraph. An id that is not in the list gives -1.
                    int idx = topGuide.newbieparagraphCfg.stepList.FindIndex((a) => {
                                return this.stepCfg.ID == a;
                             });
                    if (idx == topGuide.newbieparagraphCfg.stepList.Count - 1)
                    {
                        topGuide.FinishAll();
                    }
                }
               
            }
            else
            {
                // Any other autoCommit value marks the step in the same way, but the last step
                // calls ResetStepFinishState instead of FinishAll.
                if (guideModel.allGuideDic.ContainsKey(paragraphId))
                {
                    NewbieGuideParagraph aa = guideModel.allGuideDic[paragraphId];
                    if (needExcuteNextStep)
                    {
                        aa.FinishSingleStep(stepCfg.ID);
                    }
                    else
                    {
                        aa.SetStepFinishState(stepCfg.ID);
                    }

                    int idx = aa.newbieparagraphCfg.stepList.FindIndex((a) => {
                        return this.stepCfg.ID == a;
                    });
                    if (idx == aa.newbieparagraphCfg.stepList.Count - 1)
                    {
                        aa.ResetStepFinishState();
                    }
                }
            }
        }

        /// <summary>
        /// Reports the step whatever autoCommit is set to, and does not touch the paragraph held in
        /// allGuideDic.
        /// </summary>
        public void FinishWithoutCondition()
        {
            ModelManager.Get<NewbieGuideModel>().ReqUpdateNewbieInfo(paragraphId, Id);
        }

        public void Excute()
        {
            // If NewbieGuideOption.Get returned null for this step, Excute does nothing.
            if(option != null)
            {
                option.Excute();
            }
        }
    }
}
