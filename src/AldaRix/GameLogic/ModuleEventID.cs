namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ids of the equipment events the advance module raises through UIEventCenter (int ids),
    /// counted on after EventOptType.
    /// </summary>
    public enum ModuleEventID
    {
        EquipAdvanceResult = EventOptType.ShowPaiMaiHouHintIcon + 1,
        ShowAfterExcellence,
        ExcellentAttributeWashFX,
        EquipWashFinish,
        E_EQUIP_GRADEUP_SUCCESS,
        EquipmentRiseStarSuccess,
        AutomaticPurchaseResult
    }
}
