/*
 * Holds the player's create-role choices and the model-to-career configs they draw on. The
 * constructor loads every ConfigModelconnectcareer. It keeps their IDs in modelId in load order
 * and the configs in modelConnectCareerConfigList sorted by place, so the two lists need not share
 * an order. GetCareerImgName turns a career id into an image name.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateRoleInfo
{
    public uint useId;
    public List<int> modelId = new List<int>();
    public string roleName = "";
    public int currentSelectModelId;
    public int currentSelectSex;
    public int currentSelectCareer;
    public ConfigModelconnectcareer modelConnetCareerTemplate;
    public List<ConfigModelconnectcareer> modelConnectCareerConfigList = new List<ConfigModelconnectcareer>();
    public ConfigCareerconfig careerCfg;
    public List<int> careerIdList = new List<int> { 101, 102, 103 };
    public List<string> actionList = new List<string>{"Base Layer.run", "Base Layer.atk1", "Base Layer.skill1", "Base Layer.skill2"};
    public List<string> modelNameList = new List<string>{"huXiaoYao", "moTaiZi", "jianXiaoYao", "yuLingLong"};
    public CreateRoleInfo()
    {
        List<ConfigBase> temp = ConfigManager.GetConfigs<ConfigModelconnectcareer>();
        List<ConfigModelconnectcareer> configs = new List<ConfigModelconnectcareer>();
        for (int i = 0; i < temp.Count; i++)
        {
            // modelId is filled here, before the sort, so its order follows the loaded list and
            // not place.
            modelId.Add(temp[i].ID);
            ConfigModelconnectcareer tempConfig = temp[i] as ConfigModelconnectcareer;
            configs.Add(tempConfig);
        }

        configs.Sort((a,b)=> a.place.CompareTo(b.place));
        modelConnectCareerConfigList = configs;
    }

    public string GetCareerImgName(int id)
    {
        // Ids other than the five cases fall through the switch and return the empty string.
        string imgName = "";
        switch (id)
        {
            case 1000:
                imgName = "shengWu";
                break;
            case 2000:
                imgName = "shuShan";
                break;
            case 3000:
                imgName = "lingXu";
                break;
            case 4000:
                imgName = "pengLai";
                break;
            case 5000:
                imgName = "hongTian";
                break;
        }

        return imgName;
    }
}
