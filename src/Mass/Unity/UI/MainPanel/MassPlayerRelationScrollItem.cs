/*
 * A row that takes a player relation and passes its user base on to the base row.
 */
using Mass.Core;
using UnityEngine;

namespace Mass.Unity.UI.MainPanel
{
    class MassPlayerRelationScrollItem : MassUserBaseScrollItem
    {
        PlayerRelation player_relation_;

        public override void SetData(object data)
        {
            player_relation_ = data as PlayerRelation;
            // An argument that is not a PlayerRelation makes the cast null, so this call throws.
            base.SetData(player_relation_.GetUserBase());
        }
    }
}
