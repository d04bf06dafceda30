/*
 * Describes one road reference point whose geometry all comes from its Transform WPTF, read again
 * on each property access, so WPTF must be set before any position property is used. The edges sit
 * LeftLength and RightLength along the Transform's right axis, and Next links points into a route
 * that may branch.
 */
using dataprotocol;
using UnityEngine;
using System.Collections.Generic;
using protocol;

namespace DataStyle
{
    public class WayPoint
    {
        public int id;                                          //索引(默认不使用)
        public WayPointStyle WPtype;                            //类型(道路/转弯等)
        public Transform WPTF;                                  //位置
        public float LeftLength;
        public float RightLength;
        public float LinePos;                                   //点到车道偏移距离
        public float DriftLength;
        public List<WayPoint> Next;                             //下一个参考点
        public float WayWidth { get { return LeftLength + RightLength; } }
        /// <summary>
        /// LeftPos lies LeftLength against the right axis and RightPos lies RightLength along it;
        /// the C variants use 45% of each side.
        /// </summary>
        public Vector3 LeftPos { get { return this.position - WPTF.right * LeftLength; } }
        public Vector3 CLeftPos { get { return this.position - WPTF.right * LeftLength * 0.45f; } }
        public Vector3 RightPos { get { return this.position + WPTF.right * RightLength; } }
        public Vector3 DriftPos { get { return this.position + WPTF.right * DriftLength; } }
        public Vector3 CRightPos { get { return this.position + WPTF.right * RightLength * 0.45f; } }
        public float Radius { get { return (LeftLength + RightLength) * 0.5f; } }
        public float RadiusPow2 { get { return Radius * Radius; } }
        public Vector3 position { get { return WPTF.position; } }
        public Vector3 eulerAngels { get { return WPTF.eulerAngles; } }
        public Vector3 forward { get { return WPTF.forward; } }
        public Vector3 right { get { return WPTF.right; } }
        public Vector3 up { get { return WPTF.up; } }
        /// <summary>
        /// Midpoint of the two edges, which moves off position when the sides differ: LeftLength 2
        /// and RightLength 6 give position plus 2 along right, with Radius 4 and RadiusPow2 16.
        /// </summary>
        public Vector3 CenterPos { get { return (RightPos + LeftPos) * 0.5f; } }
        public Vector3 CLinePos { get { return WPTF.position + WPTF.right * LinePos; } }
    }
}
