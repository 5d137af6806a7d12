using System.Collections;
using UnityEngine;

public partial class Main_Jumao
{
    /// <summary>
    /// Recreates one saved cat of colour index mao (0..4) at load, as newMao does, and gives it back
    /// the stars and experience of the matching entry of the colour's saved list (x = 星级, y = 经验).
    /// </summary>
    public void initNewMao(int mao, int style, bool 拟态)
    {
        ArrayList[] lists = { baimaoList, heimaoList, lanmaoList, hongmaoList, huangmaoList };
        ArrayList[] exps = { baimaoexp, heimaoexp, lanmaoexp, hongmaoexp, huangmaoexp };
        int index = lists[mao].Count;
        MaoMove move = this.newMao(mao, new Vector2()).GetComponent<MaoMove>();
        if (index < exps[mao].Count)
        {
            Vector2 exp = (Vector2)exps[mao][index];
            move.星级 = (int)exp.x;
            move.经验 = (int)exp.y;
            move.同步身体大小();
        }
        if (拟态)
        {
            move.拟态 = 1;
        }
    }
}
