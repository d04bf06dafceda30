/*
 * Saves an object graph to a file and loads it back with BinaryFormatter, setting the
 * MONO_REFLECTION_SERIALIZER environment variable before each. Both directions install
 * VersionDeserializationBinder, which looks up every stored type in the currently executing
 * assembly whatever assembly name the stream recorded. Loading returns null when the file does not
 * exist or cannot be found on open.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;

public class EasySerializer
{
	public static void SerializeObjectToFile(object serializableObject, string filePath)
    {
		EasySerializer.SetEnvironmentVariables();
		Stream stream = File.Open(filePath, FileMode.Create);
		BinaryFormatter bFormatter = new BinaryFormatter();
        bFormatter.Binder = new VersionDeserializationBinder();
		bFormatter.Serialize(stream, serializableObject);
		stream.Close();
	}

	public static object DeserializeObjectFromFile(string filePath)
    {
		if(!File.Exists(filePath))
        {
			return null;
		}
		EasySerializer.SetEnvironmentVariables();
		
		Stream openFileStream = null;
		try 
		{
			openFileStream = File.Open(filePath, FileMode.Open);
		}
		catch(FileNotFoundException ex)
		{
			Console.Out.WriteLine(ex.FusionLog);
			return null;
		}
		
		BinaryFormatter bFormatter = new BinaryFormatter();
        bFormatter.Binder = new VersionDeserializationBinder();
		object returnObject = bFormatter.Deserialize(openFileStream);
		openFileStream.Close();

        return returnObject;
	}

	public static void SetEnvironmentVariables()
    {
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER","yes");
	}
	
}

public sealed class VersionDeserializationBinder : SerializationBinder
{
	public override Type BindToType(string assemblyName, string typeName)
	{
		// Returning null lets the formatter fall back to its own type lookup.
		if (string.IsNullOrEmpty(assemblyName) || string.IsNullOrEmpty(typeName))
			return null;
		Type typeToDeserialize = null;
		// The recorded assembly name is discarded, so a type saved by another build of this
		// assembly resolves to the current one; Type.GetType yields null if no such type exists
		// here.
		assemblyName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
		typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
		return typeToDeserialize;
	}
}
