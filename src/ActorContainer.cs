/*
 * XML root ActorCollection, listing each ActorData as an Actor element.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

[XmlRoot("ActorCollection")]
public class ActorContainer
{
    [XmlArray("Actors"), XmlArrayItem("Actor")]
    public List<ActorData> actors = new List<ActorData>();
}
