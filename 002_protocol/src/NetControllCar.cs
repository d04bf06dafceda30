using UnityEngine;

/// <summary>
/// Controls a network-driven car.
/// </summary>
public class NetControllCar :BaseControllCar
{
    public void Start()
    {
        Init();
    }

   public override void ReleaseProp(Props.PropsType type,int offset=0,int maxoffset=3,float power= 1,float range= 1)
    {
        // Passes a ValueClone of the configured prop info for this type to PropsCenter, with the
        // given offset, power and range.
        Props.PropsInfo info =Helper.ValueClone(PropsConfig.PropsInfoDic[type]);

        PropsCenter.ReleaseProps(info, this, offset, maxoffset, power, range);
    }
}
