using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Saves and loads the actors as one ActorCollection XML file. Actors subscribe to the two events
/// while enabled: OnBeforeSave lets each one store and add its data, OnLoaded lets each one copy its
/// data back.
/// </summary>
public static class SaveData
{
    public delegate void SerializeAction();
    public static event SerializeAction OnLoaded;
    public static event SerializeAction OnBeforeSave;

    public static ActorContainer actorContainer = new ActorContainer();

    public static void AddActorData(ActorData data)
    {
        actorContainer.actors.Add(data);
    }

    /// <summary>
    /// The list is emptied after writing, and after loading, so the next save holds only what its
    /// actors add then.
    /// </summary>
    public static void Save(string path)
    {
        if (OnBeforeSave != null)
        {
            OnBeforeSave();
        }
        XmlSerializer serializer = new XmlSerializer(typeof(ActorContainer));
        using (FileStream stream = new FileStream(path, FileMode.Create))
        {
            serializer.Serialize(stream, actorContainer);
        }
        actorContainer.actors.Clear();
    }

    public static void Load(string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(ActorContainer));
        using (FileStream stream = new FileStream(path, FileMode.Open))
        using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
        {
            actorContainer = (ActorContainer)serializer.Deserialize(reader);
        }
        if (OnLoaded != null)
        {
            // The file lists the actors in the order they subscribed, as OnLoaded calls them.
            System.Delegate[] loaders = OnLoaded.GetInvocationList();
            for (int i = 0; i < loaders.Length && i < actorContainer.actors.Count; i++)
            {
                ((Actor)loaders[i].Target).data = actorContainer.actors[i];
            }
            OnLoaded();
        }
        actorContainer.actors.Clear();
    }
}
