/*
 * Seeds the CryptoPlayerPrefs store with starting values when the component starts, through
 * SetPrefs. If "earned_stars" is missing, it writes every star total, record, per-level entry and
 * toycar entry it knows. If "earned_stars" exists but "delivery1_toycar" does not, it writes only
 * the snow, jungle, canyon and delivery records and entries, the s, canyon and delivery toycar
 * groups and "earned_stars_delivery". Conquer, jumper and the other star totals are left as they
 * were. If both keys exist, nothing is written.
 */
using UnityEngine;

public class PrefsSet : MonoBehaviour
{
	
	
	
	// Use this for initialization
	void Start()
	{
		SetPrefs ();
	}
	
	// Update is called once per frame
	void Update()
	{
	
		
	}
	
	
	
	/// <summary>
	/// Two marker keys decide the branch: "earned_stars", written only in the full branch, and
	/// "delivery1_toycar", written in both. Since each branch writes the keys its own check reads,
	/// a second call on the same save writes nothing.
	/// </summary>
	void SetPrefs()
	{
		// jos pelidata löytyy jo, ei kosketa
		if(CryptoPlayerPrefs.HasKey("earned_stars"))
		{
			

			// Reached only when "earned_stars" exists; here the presence of "delivery1_toycar"
			// alone decides whether the second group of writes runs.
			if(CryptoPlayerPrefs.HasKey("delivery1_toycar"))				
            {
			}
			else // jos ei löydy, asetetaan kaikki pelidatat...
			{
				
				// Records start at 1 and per-level entries at 0. This branch overwrites any stored
				// snow, jungle, canyon and delivery records and entries, and the s and canyon
				// toycar entries, with these starting values.
				CryptoPlayerPrefs.SetInt("snow_record", 1);
				CryptoPlayerPrefs.SetInt("jungle_record", 1);
				CryptoPlayerPrefs.SetInt("canyon_record", 1);
				CryptoPlayerPrefs.SetInt("delivery_record", 1);	
				// Only the delivery star total is written here; "earned_stars" and
				// "earned_stars_jumper" keep their stored values.
				CryptoPlayerPrefs.SetInt("earned_stars_delivery", 0);			
				
				// Each group covers indexes 1 to 10. A group with more levels needs more lines
				// both here and in the full branch below, which repeats these keys.
				CryptoPlayerPrefs.SetInt("snow_1",0);
				CryptoPlayerPrefs.SetInt("snow_2",0);
				CryptoPlayerPrefs.SetInt("snow_3",0);
				CryptoPlayerPrefs.SetInt("snow_4",0);
				CryptoPlayerPrefs.SetInt("snow_5",0);
				CryptoPlayerPrefs.SetInt("snow_6",0);
				CryptoPlayerPrefs.SetInt("snow_7",0);
				CryptoPlayerPrefs.SetInt("snow_8",0);
				CryptoPlayerPrefs.SetInt("snow_9",0);
				CryptoPlayerPrefs.SetInt("snow_10",0);
				
				CryptoPlayerPrefs.SetInt("jungle_1",0);
				CryptoPlayerPrefs.SetInt("jungle_2",0);
				CryptoPlayerPrefs.SetInt("jungle_3",0);
				CryptoPlayerPrefs.SetInt("jungle_4",0);
				CryptoPlayerPrefs.SetInt("jungle_5",0);
				CryptoPlayerPrefs.SetInt("jungle_6",0);
				CryptoPlayerPrefs.SetInt("jungle_7",0);
				CryptoPlayerPrefs.SetInt("jungle_8",0);
				CryptoPlayerPrefs.SetInt("jungle_9",0);
				CryptoPlayerPrefs.SetInt("jungle_10",0);
				
				CryptoPlayerPrefs.SetInt("canyon_1",0);
				CryptoPlayerPrefs.SetInt("canyon_2",0);
				CryptoPlayerPrefs.SetInt("canyon_3",0);
				CryptoPlayerPrefs.SetInt("canyon_4",0);
				CryptoPlayerPrefs.SetInt("canyon_5",0);
				CryptoPlayerPrefs.SetInt("canyon_6",0);
				CryptoPlayerPrefs.SetInt("canyon_7",0);
				CryptoPlayerPrefs.SetInt("canyon_8",0);
				CryptoPlayerPrefs.SetInt("canyon_9",0);
				CryptoPlayerPrefs.SetInt("canyon_10",0);
				
				// The jungle, c and j toycar groups are not in this branch; they are written only
				// when "earned_stars" is missing.
				CryptoPlayerPrefs.SetInt("s1_toycar",0);
				CryptoPlayerPrefs.SetInt("s2_toycar",0);
				CryptoPlayerPrefs.SetInt("s3_toycar",0);
				CryptoPlayerPrefs.SetInt("s4_toycar",0);
				CryptoPlayerPrefs.SetInt("s5_toycar",0);
				CryptoPlayerPrefs.SetInt("s6_toycar",0);
				CryptoPlayerPrefs.SetInt("s7_toycar",0);
				CryptoPlayerPrefs.SetInt("s8_toycar",0);
				CryptoPlayerPrefs.SetInt("s9_toycar",0);
				CryptoPlayerPrefs.SetInt("s10_toycar",0);
				
				CryptoPlayerPrefs.SetInt("canyon1_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon2_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon3_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon4_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon5_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon6_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon7_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon8_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon9_toycar",0);
				CryptoPlayerPrefs.SetInt("canyon10_toycar",0);

				// Delivery per-level entries start at 0 like the other per-level groups, while
				// "delivery_record" above starts at 1.
				CryptoPlayerPrefs.SetInt("delivery_1",0);
				CryptoPlayerPrefs.SetInt("delivery_2",0);
				CryptoPlayerPrefs.SetInt("delivery_3",0);
				CryptoPlayerPrefs.SetInt("delivery_4",0);
				CryptoPlayerPrefs.SetInt("delivery_5",0);
				CryptoPlayerPrefs.SetInt("delivery_6",0);
				CryptoPlayerPrefs.SetInt("delivery_7",0);
				CryptoPlayerPrefs.SetInt("delivery_8",0);
				CryptoPlayerPrefs.SetInt("delivery_9",0);
				CryptoPlayerPrefs.SetInt("delivery_10",0);
				
				
				// Writing delivery1_toycar here makes the check above true on later calls, so this
				// branch runs at most once per save.
				CryptoPlayerPrefs.SetInt("delivery1_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery2_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery3_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery4_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery5_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery6_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery7_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery8_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery9_toycar",0);
				CryptoPlayerPrefs.SetInt("delivery10_toycar",0);
			}
		}
		else
		{
			// Full setup for a save without "earned_stars": all three star totals start at 0.
			CryptoPlayerPrefs.SetInt("earned_stars", 0);
			CryptoPlayerPrefs.SetInt("earned_stars_jumper", 0);
			CryptoPlayerPrefs.SetInt("earned_stars_delivery", 0);
			
			// The conquer and jumper records start at 1 like the other records, and their
			// per-level entries start at 0.
			CryptoPlayerPrefs.SetInt("conquer_record", 1);
			CryptoPlayerPrefs.SetInt("jumper_record", 1);
			// conquer_1 to conquer_10 and jumper_1 to jumper_10 are written nowhere else in this
			// class, so a save that already has "earned_stars" keeps them as stored.
			CryptoPlayerPrefs.SetInt("conquer_1",0);
			CryptoPlayerPrefs.SetInt("conquer_2",0);
			CryptoPlayerPrefs.SetInt("conquer_3",0);
			CryptoPlayerPrefs.SetInt("conquer_4",0);
			CryptoPlayerPrefs.SetInt("conquer_5",0);
			CryptoPlayerPrefs.SetInt("conquer_6",0);
			CryptoPlayerPrefs.SetInt("conquer_7",0);
			CryptoPlayerPrefs.SetInt("conquer_8",0);
			CryptoPlayerPrefs.SetInt("conquer_9",0);
			CryptoPlayerPrefs.SetInt("conquer_10",0);
			
			
			CryptoPlayerPrefs.SetInt("jumper_1",0);
			CryptoPlayerPrefs.SetInt("jumper_2",0);
			CryptoPlayerPrefs.SetInt("jumper_3",0);
			CryptoPlayerPrefs.SetInt("jumper_4",0);
			CryptoPlayerPrefs.SetInt("jumper_5",0);
			CryptoPlayerPrefs.SetInt("jumper_6",0);
			CryptoPlayerPrefs.SetInt("jumper_7",0);
			CryptoPlayerPrefs.SetInt("jumper_8",0);
			CryptoPlayerPrefs.SetInt("jumper_9",0);
			CryptoPlayerPrefs.SetInt("jumper_10",0);
			
			// Every toycar group starts at 0; the c, jungle and j groups appear only in this
			// branch.
			CryptoPlayerPrefs.SetInt("c1_toycar",0);
			CryptoPlayerPrefs.SetInt("c2_toycar",0);
			CryptoPlayerPrefs.SetInt("c3_toycar",0);
			CryptoPlayerPrefs.SetInt("c4_toycar",0);
			CryptoPlayerPrefs.SetInt("c5_toycar",0);
			CryptoPlayerPrefs.SetInt("c6_toycar",0);
			CryptoPlayerPrefs.SetInt("c7_toycar",0);
			CryptoPlayerPrefs.SetInt("c8_toycar",0);
			CryptoPlayerPrefs.SetInt("c9_toycar",0);
			CryptoPlayerPrefs.SetInt("c10_toycar",0);
			
			CryptoPlayerPrefs.SetInt("jungle1_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle2_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle3_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle4_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle5_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle6_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle7_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle8_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle9_toycar",0);
			CryptoPlayerPrefs.SetInt("jungle10_toycar",0);
			
			// From here the writes repeat the delivery-marker branch key for key, with the j
			// toycar group added; "earned_stars_delivery" was already written at the top of this
			// branch.
			CryptoPlayerPrefs.SetInt("snow_record", 1);
			CryptoPlayerPrefs.SetInt("jungle_record", 1);
			CryptoPlayerPrefs.SetInt("canyon_record", 1);
			CryptoPlayerPrefs.SetInt("delivery_record", 1);	
			
			CryptoPlayerPrefs.SetInt("snow_1",0);
			CryptoPlayerPrefs.SetInt("snow_2",0);
			CryptoPlayerPrefs.SetInt("snow_3",0);
			CryptoPlayerPrefs.SetInt("snow_4",0);
			CryptoPlayerPrefs.SetInt("snow_5",0);
			CryptoPlayerPrefs.SetInt("snow_6",0);
			CryptoPlayerPrefs.SetInt("snow_7",0);
			CryptoPlayerPrefs.SetInt("snow_8",0);
			CryptoPlayerPrefs.SetInt("snow_9",0);
			CryptoPlayerPrefs.SetInt("snow_10",0);
			
			CryptoPlayerPrefs.SetInt("jungle_1",0);
			CryptoPlayerPrefs.SetInt("jungle_2",0);
			CryptoPlayerPrefs.SetInt("jungle_3",0);
			CryptoPlayerPrefs.SetInt("jungle_4",0);
			CryptoPlayerPrefs.SetInt("jungle_5",0);
			CryptoPlayerPrefs.SetInt("jungle_6",0);
			CryptoPlayerPrefs.SetInt("jungle_7",0);
			CryptoPlayerPrefs.SetInt("jungle_8",0);
			CryptoPlayerPrefs.SetInt("jungle_9",0);
			CryptoPlayerPrefs.SetInt("jungle_10",0);
			
			CryptoPlayerPrefs.SetInt("canyon_1",0);
			CryptoPlayerPrefs.SetInt("canyon_2",0);
			CryptoPlayerPrefs.SetInt("canyon_3",0);
			CryptoPlayerPrefs.SetInt("canyon_4",0);
			CryptoPlayerPrefs.SetInt("canyon_5",0);
			CryptoPlayerPrefs.SetInt("canyon_6",0);
			CryptoPlayerPrefs.SetInt("canyon_7",0);
			CryptoPlayerPrefs.SetInt("canyon_8",0);
			CryptoPlayerPrefs.SetInt("canyon_9",0);
			CryptoPlayerPrefs.SetInt("canyon_10",0);
			
			CryptoPlayerPrefs.SetInt("s1_toycar",0);
			CryptoPlayerPrefs.SetInt("s2_toycar",0);
			CryptoPlayerPrefs.SetInt("s3_toycar",0);
			CryptoPlayerPrefs.SetInt("s4_toycar",0);
			CryptoPlayerPrefs.SetInt("s5_toycar",0);
			CryptoPlayerPrefs.SetInt("s6_toycar",0);
			CryptoPlayerPrefs.SetInt("s7_toycar",0);
			CryptoPlayerPrefs.SetInt("s8_toycar",0);
			CryptoPlayerPrefs.SetInt("s9_toycar",0);
			CryptoPlayerPrefs.SetInt("s10_toycar",0);
			
			CryptoPlayerPrefs.SetInt("j1_toycar",0);
			CryptoPlayerPrefs.SetInt("j2_toycar",0);
			CryptoPlayerPrefs.SetInt("j3_toycar",0);
			CryptoPlayerPrefs.SetInt("j4_toycar",0);
			CryptoPlayerPrefs.SetInt("j5_toycar",0);
			CryptoPlayerPrefs.SetInt("j6_toycar",0);
			CryptoPlayerPrefs.SetInt("j7_toycar",0);
			CryptoPlayerPrefs.SetInt("j8_toycar",0);
			CryptoPlayerPrefs.SetInt("j9_toycar",0);
			CryptoPlayerPrefs.SetInt("j10_toycar",0);
			
			CryptoPlayerPrefs.SetInt("canyon1_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon2_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon3_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon4_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon5_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon6_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon7_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon8_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon9_toycar",0);
			CryptoPlayerPrefs.SetInt("canyon10_toycar",0);

			CryptoPlayerPrefs.SetInt("delivery_1",0);
			CryptoPlayerPrefs.SetInt("delivery_2",0);
			CryptoPlayerPrefs.SetInt("delivery_3",0);
			CryptoPlayerPrefs.SetInt("delivery_4",0);
			CryptoPlayerPrefs.SetInt("delivery_5",0);
			CryptoPlayerPrefs.SetInt("delivery_6",0);
			CryptoPlayerPrefs.SetInt("delivery_7",0);
			CryptoPlayerPrefs.SetInt("delivery_8",0);
			CryptoPlayerPrefs.SetInt("delivery_9",0);
			CryptoPlayerPrefs.SetInt("delivery_10",0);
			
			
			// Writing delivery1_toycar here too means a later start finds both marker keys and
			// writes nothing.
			CryptoPlayerPrefs.SetInt("delivery1_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery2_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery3_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery4_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery5_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery6_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery7_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery8_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery9_toycar",0);
			CryptoPlayerPrefs.SetInt("delivery10_toycar",0);

			
		}
	}	
}
