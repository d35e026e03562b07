/*
 * A plain record of one actor's saved state for XmlSerializer. The name is written as an attribute
 * and every other field as a child element.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

public class ActorData
{
    [XmlAttribute("Name")] public string name;
    /// <summary>
    /// The position is split into three floats so that each one becomes its own element.
    /// </summary>
    [XmlElement("PosX")] public float posX;
    [XmlElement("PosY")] public float posY;
    [XmlElement("PosZ")] public float posZ;
    [XmlElement("CountDragons")] public int countDragons;
    [XmlElement("CountEggs")] public int countEggs;
    [XmlElement("LevelDragon1")] public int lvDragon1;
    [XmlElement("LevelDragon2")] public int lvDragon2;
    [XmlElement("Money")] public int money;
    [XmlElement("TypeEggs")] public string TypeEggs;
    [XmlElement("TypeDragon1")] public string typeDragon1;
    [XmlElement("TypeDragon2")] public string typeDragon2;
}
