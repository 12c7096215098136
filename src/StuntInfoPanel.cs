/*
 * Stacks stunt notices. Each new StuntInfoBar is cloned from textInfoCopy, placed at x 800 and
 * shown, while earlier bars shift down 78 units. ClearList runs every second and destroys bars
 * that have finished fading. When the newest bar is a kept drift or balance notice, it holds its
 * place and stays last. The new bar then goes one row lower at y 169 and is inserted just before
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
public class StuntInfoPanel : MonoBehaviour {
	public GameObject textInfoCopy;
	public List<StuntInfoBar> barlist;
	void Start () {
		InvokeRepeating("ClearList",0.1f,1);
	}
	
	public void AddNewInfo(string info,bool isdrift=false,bool isbalance=false){
		if(barlist.Count > 0){
			if(barlist.Last().iskeep){
				for(int i = 0;i<barlist.Count -1;i++){
					// Completing a bar's previous move first keeps shifts exact, so a bar moved
					// twice in quick succession still ends 156 units lower.
					DOTween.Complete(barlist[i].GetInstanceID().ToString());
					barlist[i].transform.DOLocalMoveY(-78,0.5f).SetRelative().SetId(barlist[i].GetInstanceID().ToString()); 
				}
				var newbar = Instantiate(textInfoCopy).GetComponent<StuntInfoBar>();
				newbar.transform.parent = transform;
				newbar.transform.localPosition = new Vector3(800,169);
				newbar.transform.localScale = Vector3.one;
				newbar.transform.localEulerAngles = Vector3.zero;
				
				newbar.Show(info,isdrift,isbalance);
				// Inserting before the last item keeps the kept bar as Last(), so later calls
				// still leave it in place.
				barlist.Insert(barlist.Count -1, newbar);
			}else{
				for(int i = 0;i<barlist.Count;i++){
					DOTween.Complete(barlist[i].GetInstanceID().ToString());
					barlist[i].transform.DOLocalMoveY(-78,0.5f).SetRelative().SetId(barlist[i].GetInstanceID().ToString()); 
				}
				var newbar = Instantiate(textInfoCopy).GetComponent<StuntInfoBar>();
				newbar.transform.SetParent(transform);
				newbar.transform.localPosition = new Vector3(800,247);
				newbar.transform.localScale = Vector3.one;
				
				newbar.Show(info,isdrift,isbalance);
				
				barlist.Add(newbar);

			}
		}else{
			var newbar = Instantiate(textInfoCopy).GetComponent<StuntInfoBar>();
			newbar.transform.SetParent(transform);
			newbar.transform.localPosition = new Vector3(800,247);
			newbar.transform.localScale = Vector3.one;
			
			newbar.Show(info,isdrift,isbalance);
			
			barlist.Add(newbar);
		}
	}

	void ClearList(){

		// Bars flagged by their finished fade are destroyed and dropped from the list.
		for(int i = 0 ; i < barlist.Count;i ++){
			if(barlist[i].isDispose){
				Destroy(barlist[i].gameObject);
				barlist.RemoveAt(i);
			}
		}
	}

}
