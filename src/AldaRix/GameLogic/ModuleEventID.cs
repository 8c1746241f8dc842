namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ids of the equipment events the advance module raises through UIEventCenter (int ids).
    /// </summary>
    public enum ModuleEventID
    {
        EquipAdvanceResult,
        ShowAfterExcellence,
        ExcellentAttributeWashFX,
        EquipWashFinish,
        E_EQUIP_GRADEUP_SUCCESS,
        EquipmentRiseStarSuccess,
        AutomaticPurchaseResult
    }
}
