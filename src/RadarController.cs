/// <summary>
/// The detection devices sold in the store. Their ordinals are what UserPrefs.EquipedBinocolar
/// and UserPrefs.EquipedRadar hold, so keep the order; 0 is the basic device.
/// </summary>
public class RadarController
{
	public enum BINOCOLAR_DEVICES { BASIC, ADCANCE }
	public enum RADAR_DEVICES { BEEP_DISTANCE, BEEP_DISTANCE_DIRECTION, ADVANCE }
}
