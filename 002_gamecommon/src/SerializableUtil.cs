/*
 * Writes an object graph to a file with BinaryFormatter and reads it back from a file or a byte
 * array. Both readers install UBinder so type names resolve in the executing assembly, log any
 * exception, and return null on failure.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
public class SerializableUtil
{
    /// <summary>
    /// 把对象序列化文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="data"></param>
    public static void Serialize(string path, object data)
    {
        // FileMode.Create overwrites an existing file; unlike the readers, exceptions here are not
        // caught, and the stream stays open if Serialize throws.
        FileStream fs = new FileStream(path, FileMode.Create);
        IFormatter formatter = new BinaryFormatter();
        formatter.Serialize(fs, data);
        fs.Close();
    }

    /// <summary>
    /// 反序列化对象
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static object Deserialize(string path)
    {

        try
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new UBinder();
            object obj = bf.Deserialize(fs);
            fs.Close();
            fs.Dispose();
            return obj;
        }
        catch (Exception exp)
        {
            Log.LogError("-binaryDeserialize() 基于二进制反序列化失败:" + exp.Message);
        }
        return null;
    }

    public static object Deserialize(byte[] bytes)
    {

        try
        {
            MemoryStream fs = new MemoryStream(bytes);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new UBinder();
            object obj = bf.Deserialize(fs);
            fs.Close();
            fs.Dispose();
            return obj;
        }
        catch (Exception exp)
        {
            Log.LogError("-binaryDeserialize() 基于二进制反序列化失败:" + exp.Message);
        }
        return null;
    }
}

public class UBinder : SerializationBinder
{
    /// <summary>
    /// The assembly name in the stream is ignored; typeName is looked up only in the executing
    /// assembly, and GetType returns null when no such type exists there.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
        Assembly ass = Assembly.GetExecutingAssembly();
        Type tyep = ass.GetType(typeName);
        return tyep;
    }
}
