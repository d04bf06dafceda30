using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Data that writes itself to, and reads itself back from, a P2P message stream.
/// </summary>
public interface P2PStreamData
{
    void Write(P2PWriteStream stream);
    void Read(P2PReadStream stream);
}
