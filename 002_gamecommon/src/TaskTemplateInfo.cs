/*
 * Pairs a task config with its accept, submit and finish deploy item lists, which the constructor
 * starts empty rather than null.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class TaskTemplateInfo
{
	public ConfigTaskconfig taskConfig;

	public List<DeployItemInfo> acceptDeployList;

	public List<DeployItemInfo> submitDeployList;

	public List<DeployItemInfo> finishDeployList;

	public TaskTemplateInfo()
	{
		acceptDeployList = new List<DeployItemInfo>();
		submitDeployList = new List<DeployItemInfo>();
		finishDeployList = new List<DeployItemInfo>();
	}
}
