/*
 * Bundles three values, each set once by the constructor: a rotation code, a roll-direction code
 * and an angle.
 */
namespace PelriVel
{
  class DoAction
  {
    internal int RotateXYZ;//0->X,1->Y,2->Z,,99->anime2,100->anime, 200-－>標準角度にもどす
    internal int RollPos;//　マウスの転がす方向、1->X,2->Y,4->Z ~100->unDo
    internal float AddAngle;//動かした角度を記録する

    internal DoAction(int RotateXYZ,int RollPos,float AddAngle)
    {
      this.RotateXYZ = RotateXYZ;
      this.RollPos = RollPos;
      this.AddAngle = AddAngle;
    }
  }
}
