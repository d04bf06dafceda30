/*
 * Ranking entry: Value is the ranking measure, Rank the resulting place, CarTF the car's
 * transform.
 */
using dataprotocol;
using UnityEngine;
using protocol;

namespace DataStyle
{
    public class RankValueItem
    {
        public int id;                      //用于标记
        public string Name;
        public int Rank;
        public float Value;                 //用于排位的具体数据
        public Transform CarTF;
        public bool isPlayer;
    }
}
