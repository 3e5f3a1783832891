using UnityEngine;

//平台SDK在插件层的驱动组件(挂在Driver对象上)
public class SDKDriver : MonoBehaviour
{
}
