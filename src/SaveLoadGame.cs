/*
 * Keeps a static list of DataGame records and stores it as XML in savedGames.gd under Unity's
 * persistent data path. Save appends DataGame.current and rewrites the whole file, so each call
 * adds one entry. Load replaces the list from the file and leaves it unchanged when no file
 * exists.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;


public static class SaveLoadGame
{
    public static List<DataGame> savedGames = new List<DataGame>();

    public static void Save ()
    {
        savedGames.Add(DataGame.current); 
        XmlSerializer serializer = new XmlSerializer(typeof(List<DataGame>));
        FileStream file = File.Create (Application.persistentDataPath + "/savedGames.gd");
        serializer.Serialize(file, savedGames); 
        file.Close();
    }

    public static void Load(){
        if(File.Exists(Application.persistentDataPath + "/savedGames.gd"))
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<DataGame>));
            using FileStream file = File.Open(Application.persistentDataPath + "/savedGames.gd", FileMode.Open); 
            using XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
            savedGames = (List<DataGame>)serializer.Deserialize(reader); 
            reader.Close();
            file.Close();
        }
    }
}
