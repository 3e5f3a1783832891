/*
 * Empty control class that derives from ControlBase and adds no members.
 */
using UnityEngine;

public class AsyncPVPControl : ControlBase
{
}
