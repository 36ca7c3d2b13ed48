/*
 * A model type that only forwards its Model_Type id to the BaseModel constructor.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class RuggednessModel : BaseModel
{
    public RuggednessModel(Model_Type mode_id) : base(mode_id)
    {

    }
}
