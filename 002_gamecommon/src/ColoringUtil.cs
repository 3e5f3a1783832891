/*
 * Helpers, mostly static, that apply fashion clothes and dye colors to a DyeRoleDisplay model.
 * Colors arrive as ColorHSV values; a null value, or one with h, s and v all at -1, counts as
 * default and is skipped. Clothes dyes come from ConfigFashiondressdata.DyeData, hair colors are
 * packed into string lists, and the dye-applying entry points call LoadColor(null) after their
 * ChangeRole calls once their early checks pass. GetFashionResmodelIdByFashionId separately
 * resolves which model resource a fashion uses, falling back to the career's model when the
 * fashion's prefab is absent.
 */
using System.Collections.Generic;

/// <summary>
/// 人物染色工具
/// </summary>
public class ColoringUtil
{
        /// <summary>
        /// 通过时装Id获得时装资源模型Id
        /// </summary>
        /// <returns>The fashion resmodel identifier by fashion identifier.</returns>
        /// <param name="fashionId">Fashion identifier.</param>
        /// <param name="careerId">Career identifier.</param>
        public int GetFashionResmodelIdByFashionId(int fashionId, int careerId)
        {
                // Returns 0 when the fashion config, its resmodel config or the fallback career
                // config is missing; only the first case logs. Otherwise the fashion's modelPath
                // is used if "prefab/char/" + ResUrl exists as an asset, and the career's ModelId
                // if it does not.
                ConfigFashiondress fashionConfig = ConfigManager.GetConfig<ConfigFashiondress>(fashionId);
                if (fashionConfig == null) {
                        UnityEngine.Debug.LogError("fashion ID not found in ConfigFashiondress!");
                        return 0;
                }
                ConfigResmodel config = ConfigManager.GetConfig<ConfigResmodel>(fashionConfig.modelPath);

                int resModelId = 0;
                if (config != null) {
                        string filepath = "prefab/char/" + config.ResUrl;
                        if (ResourceManager.HasAssets(filepath)) {
                                resModelId = fashionConfig.modelPath;
                        } else {
                                //不存在时装资源,使用默认模型
                                ConfigCareerconfig defaultConfig = ConfigManager.GetConfig<ConfigCareerconfig>(careerId);
                                if (defaultConfig != null) {
                                        resModelId = defaultConfig.ModelId;
                                }
                        }
                }
                return resModelId;
        }

        public static bool ColoringDataIsDefault(game_common.net_msg.ColorHSV colorHSV)
        {
                if (colorHSV == null) {
                        return true;
                }
                // Only all three at -1 count as default; for example h=-1, s=-1, v=20 is treated
                // as a real color.
                if (colorHSV.h == -1 && colorHSV.s == -1 && colorHSV.v == -1) {
                        return true;
                }
                return false;
        }

        /// <summary>
        /// 染色模型身上的所有部位
        /// </summary>
        /// <param name="roleDisplay">Role display.</param>
        /// <param name="fashionId">Fashion identifier.</param>
        public static void ColoringAllBody(DyeRoleDisplay roleDisplay, int fashionId, int usingColthId, game_common.net_msg.ColorHSV hairHSV, game_common.net_msg.ColorHSV wearHSV)
        {
                // Sets the cloth dyes from usingColthId and the hair color, then calls LoadColor
                // once after both.
                ChangeRoleCloth(roleDisplay, usingColthId);
                ChangeRoleHair(roleDisplay, hairHSV);
                roleDisplay.LoadColor(null);
        }

        /// <summary>
        /// 对自身进行染色
        /// </summary>
        /// <param name="roleDisplay">Role display.</param>
        public static void ColoringSelfHairAndWear(DyeRoleDisplay roleDisplay)
        {
                if (roleDisplay == null) {
                        return;
                }
                // Reads the main role's current fashion data; only its hair color is applied here.
                game_common.net_msg.UsingFashionData usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
                if (usingFashionData == null) {
                        return;
                }
                ChangeRoleHair(roleDisplay, usingFashionData.hair);
                roleDisplay.LoadColor(null);
        }

        /// <summary>
        /// 更新主角自身染色界面
        /// </summary>
        /// <param name="roleDisplay"></param>
        public static void UpdateRoleSelfColoringDisplayView(DyeRoleDisplay roleDisplay)
        {
                // Any nonzero holy_id leaves the display untouched, and this check runs before the
                // null check on roleDisplay.
                int holyId = RoleControl.MainRole.RoleBaseData.SyncData.holy_id;
                if (holyId != 0) {
                        return;
                }

                if (roleDisplay == null) {
                        return;
                }
                game_common.net_msg.UsingFashionData usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
                if (usingFashionData == null) {
                        return;
                }
                UpdateRoleColoringDisplayView(roleDisplay, usingFashionData);

        }

        /// <summary>
        /// 更新一个角色假人染色界面
        /// </summary>
        /// <param name="roleDisplay"></param>
        public static void UpdateRoleColoringDisplayView(DyeRoleDisplay roleDisplay, game_common.net_msg.UsingFashionData fashionData)
        {
                if (fashionData == null) {
                        return;
                }
                int clothes = fashionData.clothes;
                game_common.net_msg.ColorHSV hair = fashionData.hair;
                game_common.net_msg.ColorHSV ornament = fashionData.ornament;

                // Returns without changes when both hair and ornament are null; ornament is used
                // only in this check, and the clothes come from fashionData.clothes.
                if (hair == null && ornament == null) {
                        return;
                }

                ChangeRoleCloth(roleDisplay, clothes);
                ChangeRoleHair(roleDisplay, hair);

                roleDisplay.LoadColor(null);
        }




        /// <summary>
        /// 染模型头发
        /// </summary>
        public static void ColoringHair(DyeRoleDisplay roleDisplay, List<string> coloringData)
        {
                if (roleDisplay == null) {
                        return;
                }
                // The list is passed through as given, unlike in ChangeRoleHair, which builds one
                // from HSV values.
                roleDisplay.ChangeRole(DyeType.Hair, "Red", coloringData);
                roleDisplay.LoadColor(null);
        }

        /// <summary>
        /// 模型换装
        /// </summary>
        public static void ChangeModelCloth(DyeRoleDisplay roleDisplay, int clothId)
        {
                ConfigFashiondressdata config = ConfigManager.GetConfig<ConfigFashiondressdata>(clothId);
                if (config != null) {
                        // Sets only the first dye entry; LoadColor is called even when the config
                        // is missing.
                        roleDisplay.ChangeRole(DyeType.Clothes, "Blue", config.DyeData[0]);
                }
                roleDisplay.LoadColor(null);
        }

        private static void ChangeRoleCloth(DyeRoleDisplay roleDisplay, int clothId)
        {
                ConfigFashiondressdata config = ConfigManager.GetConfig<ConfigFashiondressdata>(clothId);
                if (config != null) {
                        // DyeData must hold at least two entries: index 0 feeds the Clothes
                        // channel and index 1 the Green channel. A missing config leaves the
                        // display unchanged.
                        roleDisplay.ChangeRole(DyeType.Clothes, "Blue", config.DyeData[0]);
                        roleDisplay.ChangeRole(DyeType.Green, "Green", config.DyeData[1]);
                }
        }
        private static void ChangeRoleHair(DyeRoleDisplay roleDisplay, game_common.net_msg.ColorHSV hairHSV)
        {
                if (!ColoringUtil.ColoringDataIsDefault(hairHSV)) {
                        // Builds a six-element list of three empty strings followed by h, s and v
                        // as text; for example h=30, s=50, v=80 gives "", "", "", "30", "50",
                        // "80". Default colors change nothing.
                        var list = new List<string>() { "", "", "" };
                        var templist = new List<string>();
                        templist.AddRange(list);
                        templist.Add(hairHSV.h.ToString());
                        templist.Add(hairHSV.s.ToString());
                        templist.Add(hairHSV.v.ToString());
                        roleDisplay.ChangeRole(DyeType.Hair, "Red", templist);
                }
        }
        private static void ChangeRoleWear(DyeRoleDisplay roleDisplay, game_common.net_msg.ColorHSV wearHSV)
        {
                // Same six-element layout as ChangeRoleHair, but written to the Green channel.
                if (!ColoringUtil.ColoringDataIsDefault(wearHSV)) {
                        var list = new List<string>() { "", "", "" };
                        var templist = new List<string>();
                        templist.AddRange(list);
                        templist.Add(wearHSV.h.ToString());
                        templist.Add(wearHSV.s.ToString());
                        templist.Add(wearHSV.v.ToString());
                        roleDisplay.ChangeRole(DyeType.Green, "Green", templist);
                }
        }
}
