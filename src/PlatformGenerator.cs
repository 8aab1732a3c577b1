/*
 * Lays out a forward track of pooled ring objects along the z axis, followed by a level-up ring
 * spot and a side cube. Start waits 0.4 seconds, sets theLM.beginGameDesu, places a first batch
 * from the first pooler at 45-unit z steps, positions the level-up ring, then calls
 * SummonStarterRings for a larger batch raised 4.8 units higher. SummonStarterRings chooses each
 * ring's pooler and x spread from theLM.currentLevel. Both methods share the running z and y
 * cursors through fields, so each batch continues where the previous one ended.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PlatformGenerator : MonoBehaviour
{			
	public Transform SideCube1Xform;
	public Transform SideCube2Xform;
	/// <summary>
	/// sideCubeVect keeps x at its default 0 because only y and z are ever assigned; SideCubeNombor
	/// toggles between 0 and 1 so the two side cubes are moved in turn.
	/// </summary>
	Vector3 sideCubeVect;int SideCubeNombor;
	
	public GameObject LevelUpRingGO;
	public Transform LevelUpRingXform;
	public LevelUpRing theLURingScript;
	
	public LevelManager theLM;
	public PlayerController thePlayah;
	public FirstRingPooling theFirstRingPooler;
	public SecondRingPooling theSecondRingPooler;
	public ThirdRingPooling theThirdRingPooler;
	public FourthRingPooling theFourthRingPooler;
	public FifthRingPooling theFifthRingPooler;
	public SixthRingPooling theSixthRingPooler;
	public SeventhRingPooling theSeventhRingPooler;
	public EighthRingPooler theEighthRingPooler;
	public NinthRingPooler theNinthRingPooler;
	public TenthRingPooler theTenthRingPooler;

	public int platformGenLevel;
	/// <summary>
	/// Start uses the inspector value for its first batch; SummonStarterRings overwrites it with
	/// platformGenLevel+10.
	/// </summary>
	public int numberOfRings = 10;
	/// <summary>
	/// Cached so the 0.4-second delay in Start does not allocate a new wait object.
	/// </summary>
	WaitForSeconds FourwaitingCO = new WaitForSeconds(0.4f);

	/// <summary>
	/// Only y and z are written by the code; x keeps whatever value it was given, and that becomes
	/// the level-up ring's x.
	/// </summary>
	public Vector3 LevelUpRingPlaceHolder;

	/// <summary>
	/// additionalZVal is the z cursor shared by both methods: each ring advances it 45, and each
	/// level-up spot adds 45 and then a 265 gap. additionalYVal is the height of the current batch.
	/// </summary>
	float additionalZVal;float randomXVal;float additionalYVal;	
	
	Vector3 currentRingVect;
	Transform currentRingXform;		
	/// <summary>
	/// A field rather than a local because each method reads it after its loop to check that every
	/// ring was placed.
	/// </summary>
	int i;
	
	float minXVal;
	float maxXVal;
	
	/// <summary>
	/// Holds whichever pooled ring was fetched last, from any of the ten poolers.
	/// </summary>
	public GameObject firstRingGO;
	float randomValue1;
	float randomValue2;
	
	
	// Use this for initialization
	IEnumerator Start ()
	{
		
		// With this start, the first ring lands at z 190 and a 10-ring batch ends at z 595.
		additionalZVal=145f;
				
		yield return FourwaitingCO; //wait untill all is ok
		
		theLM.beginGameDesu=true;		
		// Ring height is fixed for the whole batch, 1.408 above the player's myYVal as read after
		// the delay.
		additionalYVal=thePlayah.myYVal+1.408f;
						
		for(i=0;i<numberOfRings;i++)
		{					
			
		// Random.Range with floats includes both ends, so first-batch rings stay within x -1 to 1.
		randomXVal=Random.Range(-1f, 1f);						
					
			additionalZVal+=45f;
			currentRingVect=new Vector3(randomXVal, additionalYVal, additionalZVal);
						
			firstRingGO=theFirstRingPooler.GetPooledObject();
			firstRingGO.transform.localPosition=currentRingVect;
			firstRingGO.SetActive(true);					
		}
		
		// With a non-negative numberOfRings the loop leaves i equal to it, so this block runs; a
		// negative count skips it, and SummonStarterRings is not called.
		if(i==numberOfRings) //taking all position of RingsGO and add some z value to create 'LVL UP RING POSITION'
		
		{			
			
			LevelUpRingGO.SetActive(true); //set the LVLUPRING Parent as active
			theLURingScript.UpdateNombor();
			additionalZVal+=45f;
			currentRingVect=new Vector3(0f, additionalYVal, additionalZVal); //playah is on x:0 already , so placeholder x=0;
			
			LevelUpRingPlaceHolder.y = currentRingVect.y;
			LevelUpRingPlaceHolder.z = currentRingVect.z;
			// Continuing the default trace, the level-up ring sits at z 640, and the cursor then
			// jumps to 905 before the next batch.
			LevelUpRingXform.localPosition=LevelUpRingPlaceHolder;
			
			additionalZVal+=265f;
			
				    
			SummonStarterRings();
		}
		

		
	}
	

	
	
	public void SummonStarterRings()
	{
			
	// Each call adds three rings to the batch: with platformGenLevel starting at 0, the first call
	// places 13 rings and the next 16.
	platformGenLevel+=3;		
	numberOfRings= platformGenLevel+10;
	
	// Each batch is raised 4.8 above the previous one, and the raise accumulates across calls.
	additionalYVal+=4.8f; 
	
		for(i=0;i<numberOfRings;i++)
		{			
				
			//pick based on level 
			
			if(theLM.currentLevel<=2) //0,1,2
			{
				randomXVal=Random.Range(-1.5f, 1.5f);											
				firstRingGO=theFirstRingPooler.GetPooledObject();
			}
			else if(theLM.currentLevel>=3)
			{
						
				// From level 3 up, the x spread widens with the level, and the pooler depends on
				// where x falls: inside -1 to 1 one set of poolers is used, outside it another. At
				// level 3 about 2 of the 3.4 range, roughly 59%, is central and splits evenly
				// between first and second; outer rings use only the first pooler.
				if(theLM.currentLevel==3)//3 just add first and second
				{
					randomXVal=Random.Range(-1.7f, 1.7f);
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							if(randomValue1<=0.5f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
					}
					else
					{
					firstRingGO=theFirstRingPooler.GetPooledObject();
					}
					
				}
				
				else if(theLM.currentLevel==4)//4 add first, second, 3rd & 4th  ring
				{
					// Central band: first 30%, second 30%, fourth 40%; outer rings pick first or
					// third evenly. About 53% of x values (2 of 3.8) fall in the central band.
					randomXVal=Random.Range(-1.9f, 1.9f);
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							if(randomValue1<=0.3f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else if(randomValue1>0.3f && randomValue1<=0.6f)
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
							else
							{
								firstRingGO=theFourthRingPooler.GetPooledObject();
							}
					}
					
					else
					{
						randomValue2=Random.value;
							if(randomValue2<=0.5f)
							{			
								firstRingGO=theFirstRingPooler.GetPooledObject();
							}
							else
							{			
								firstRingGO=theThirdRingPooler.GetPooledObject();
							}							
					}
					
				}
				
				else if(theLM.currentLevel==5)//5 add first, second, 3rd, 4th & 7th
				{
					// Central odds match level 4; outer rings split first 30%, third 30%, seventh
					// 40%.
					randomXVal=Random.Range(-2f, 2f);
					
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							
							if(randomValue1<=0.3f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else if(randomValue1>0.3f && randomValue1<=0.6f)
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
							else
							{
								firstRingGO=theFourthRingPooler.GetPooledObject();							
							}
					}
					
					else
					{
						randomValue2=Random.value;
							if(randomValue2<=0.3f)
							{			
								firstRingGO=theFirstRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.3f && randomValue2<=0.6f)
							{			
								firstRingGO=theThirdRingPooler.GetPooledObject();
							}
							else
							{
								firstRingGO=theSeventhRingPooler.GetPooledObject();
							}
							
					}					
					
				}
				
				else if(theLM.currentLevel==6)//6 1, 2, 3, 4, 7 & 6th
				{
					// Outer rings split evenly, 25% each, among first, third, seventh and sixth.
					randomXVal=Random.Range(-2.3f, 2.3f);
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							
							if(randomValue1<=0.3f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else if(randomValue1>0.3f && randomValue1<=0.6f)
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
							else 
							{
								firstRingGO=theFourthRingPooler.GetPooledObject();							
							}
					}
					
					else
					{
						randomValue2=Random.value;
							if(randomValue2<=0.25f)
							{			
								firstRingGO=theFirstRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.25f && randomValue2<=0.5f)
							{			
								firstRingGO=theThirdRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.5f && randomValue2<=0.75f)
							{			
								firstRingGO=theSeventhRingPooler.GetPooledObject();
							}
							else
							{
								firstRingGO=theSixthRingPooler.GetPooledObject();
							}							
					}
					
				}
				
				else if(theLM.currentLevel==7)//1, 2, 3, 4, 7, 6th & 8
				{
					// From here the central band becomes first 20%, second 40%, fourth 40%; outer:
					// first 15%, third 20%, seventh 20%, eighth 20%, sixth 25%.
					randomXVal=Random.Range(-2.6f, 2.6f);
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							if(randomValue1<=0.2f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else if(randomValue1>0.2f && randomValue1<=0.6f)
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
							else
							{
								firstRingGO=theFourthRingPooler.GetPooledObject();							
							}
					}
										
					else
					{
						randomValue2=Random.value;
							if(randomValue2<=0.15f)
							{			
								firstRingGO=theFirstRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.15f && randomValue2<=0.35f)
							{			
								firstRingGO=theThirdRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.35f && randomValue2<=0.55f)
							{			
								firstRingGO=theSeventhRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.55f && randomValue2<=0.75f)
							{			
								firstRingGO=theEighthRingPooler.GetPooledObject();
							}
							else
							{
								firstRingGO=theSixthRingPooler.GetPooledObject();
							}
					}
					
				}
				
				else if(theLM.currentLevel==8)//1, 2, 3, 4, 7, 6th, 8 & 9
				{
					// Outer odds: first 10%, third 20%, seventh 20%, eighth 15%, ninth 20%, sixth
					// 15%.
					randomXVal=Random.Range(-2.8f, 2.8f);
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							if(randomValue1<=0.2f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else if(randomValue1>0.2f && randomValue1<=0.6f)
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
							else
							{
								firstRingGO=theFourthRingPooler.GetPooledObject();							
							}
					}
					
					else
					{
						randomValue2=Random.value;
							if(randomValue2<=0.1f)
							{			
								firstRingGO=theFirstRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.1f && randomValue2<=0.3f)
							{			
								firstRingGO=theThirdRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.3f && randomValue2<=0.5f)
							{			
								firstRingGO=theSeventhRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.5f && randomValue2<=0.65f)
							{			
								firstRingGO=theEighthRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.65f && randomValue2<=0.85f)
							{			
								firstRingGO=theNinthRingPooler.GetPooledObject();
							}
							else
							{
								firstRingGO=theSixthRingPooler.GetPooledObject();
							}
					}
					
				}
				
				else if(theLM.currentLevel>=9)//1, 2, 3, 4, 7, 6th, 8, 9 & 10
				{
					// All levels 9 and above share this branch. Only a third of the -3 to 3 range
					// is central; outer odds: first 5%, third 7%, seventh 12%, eighth 11%, ninth
					// 20%, tenth 20%, sixth 25%.
					randomXVal=Random.Range(-3f, 3f);
					if(randomXVal>=-1f && randomXVal<=1f)
					{
							randomValue1=Random.value;
							if(randomValue1<=0.2f)
							{
								firstRingGO=theFirstRingPooler.GetPooledObject();							
							}
							else if(randomValue1>0.2f && randomValue1<=0.6f)
							{
								firstRingGO=theSecondRingPooler.GetPooledObject();							
							}
							else
							{
								firstRingGO=theFourthRingPooler.GetPooledObject();							
							}
					}
					else
					{
						randomValue2=Random.value;
							if(randomValue2<=0.05f)
							{			
								firstRingGO=theFirstRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.05f && randomValue2<=0.12f)
							{			
								firstRingGO=theThirdRingPooler.GetPooledObject();							
							}
							else if(randomValue2> 0.12f && randomValue2<=0.24f)
							{			
								firstRingGO=theSeventhRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.24f && randomValue2<=0.35f)
							{			
								firstRingGO=theEighthRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.35f && randomValue2<=0.55f)
							{			
								firstRingGO=theNinthRingPooler.GetPooledObject();
							}
							else if(randomValue2> 0.55f && randomValue2<=0.75f)
							{			
								firstRingGO=theTenthRingPooler.GetPooledObject();
							}
							else
							{
								firstRingGO=theSixthRingPooler.GetPooledObject();
							}
					}
				
				}
			}
			
			// Every ring, whatever its pooler, advances the shared z cursor by the same 45.
			additionalZVal+=45f;
			
			   
			currentRingVect=new Vector3(randomXVal, additionalYVal, additionalZVal);
			
			firstRingGO.transform.localPosition=currentRingVect;
			firstRingGO.SetActive(true);
			
			
		}
		
		// Ends the batch with the level-up ring spot and a side cube, both placed from the
		// advanced z cursor.
		if(i==numberOfRings) //taking all position of RingsGO and add some z value to create 'LVL UP RING POSITION', then add z to create 'SIDE CUBE POSITION'
		
		{
		
		additionalZVal+=45f;
		theLURingScript.UpdateNombor();
		currentRingVect=new Vector3(0f, additionalYVal, additionalZVal); //playah is on x:0 already , so placeholder x=0;
			
			LevelUpRingPlaceHolder.y = currentRingVect.y;
			// Only the stored placeholder is updated here; this method does not set
			// LevelUpRingXform.
			LevelUpRingPlaceHolder.z = currentRingVect.z;
						
		// Leaves a gap, so a later call starts its first ring 310 past this level-up position.
		additionalZVal+=265f;
			
			// Alternates between the two side cubes across calls, so each cube keeps its previous
			// position through one more batch.
			if(SideCubeNombor==0)
			{
				SideCubeNombor++;
				// Side cube y is the ring height plus 0.392.
				sideCubeVect.y = currentRingVect.y+0.72f-0.328f;
				// The cube is placed behind the level-up spot by 500 plus 100 per level. For the
				// first call from Start with 13 rings at level 0, the level-up spot is z 1535, so
				// the cube lands at z 1035.
				sideCubeVect.z = currentRingVect.z-(500f+100f*theLM.currentLevel);
				SideCube1Xform.localPosition=sideCubeVect;
			}
			else if(SideCubeNombor==1)
			{
				SideCubeNombor=0;
				sideCubeVect.y = currentRingVect.y+0.72f-0.328f;
				sideCubeVect.z = currentRingVect.z-(500f+100f*theLM.currentLevel);
				SideCube2Xform.localPosition=sideCubeVect;
			}
			
		}
		
		
	}
	
	
	
}
