using System;
using System.IO;
using ProtoBuf;
using UnityEngine;
using Xunit;

// The tables are singletons, and the log goes to the process's console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Support
{
    /// <summary>
    /// Points Application.persistentDataPath at a new empty folder.
    /// </summary>
    public static void NewDataFolder()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "gamedata-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Application.persistentDataPath);
    }

    /// <summary>
    /// What the action wrote to stderr, where errors are logged.
    /// </summary>
    public static string Errors(Action action)
    {
        var old = Console.Error;
        var errors = new StringWriter();
        Console.SetError(errors);
        try { action(); }
        finally { Console.SetError(old); }
        return errors.ToString();
    }

    /// <summary>
    /// Loads a table the way the game does: its protobuf bytes are read into its type, and the
    /// result is handed to the singleton.
    /// </summary>
    public static S Load<S>(S singleton, S table) where S : engine.data.IStorageData
    {
        var bytes = new MemoryStream();
        Serializer.Serialize(bytes, table);
        bytes.Position = 0;
        singleton.InitData(Serializer.Deserialize<S>(bytes));
        return singleton;
    }
}
