/*
 * Plain holder pairing an ID with a name and photo string.
 */
using dataprotocol;
using UnityEngine;
using protocol;

namespace DataStyle
{
    public class RaceScoreItem
    {
        public int ID;
        public string Name;
        public string Photo;
    }
}
