/*
 * Two contracts for AI code: IAIAction reads a unit's position, facing and health, and IAIControl
 * manages a RoleBase target, skill choice and A* navigation callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AI.Interface
{
    public interface IAIAction
    {
        Vector3 position { get; }

        double maxHP { get; }

        double hp { get; }

        double maxHPFinal { get; }

        Vector3 forward { get; }
    }

    public interface IAIControl
    {
        void setTarget(RoleBase role);

        bool hasTarget { get; }

        /// <summary>
        /// Target health is an int here, while IAIAction reports health as double.
        /// </summary>
        int targetHp { get; }

        int targetMaxHp { get; }

        bool enabled { get; }

        RoleBase owner { get; set; }

        int targetSkill { get; set; }

        List<int> getSkillList();

        Vector3 targetPosition { get; }

        int rate { get; }

        void delAstarCallback(Action<bool> callback);

        void addAstarCallback(Action<bool> callback);

        void NavToPoint(Vector3 v3);
    }
}
