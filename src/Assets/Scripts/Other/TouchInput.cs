/*
 * Turns a drag on the Aim layer into a slingshot-style puck shot. Once CanShot arms it, Update
 * raycasts each frame. A press records the start point and places the halo, arrows and pointer at
 * the puck. While dragging, the vector is clamped to length 2 and shown by the front and back
 * targets. A release reverses the vector and passes it to MovePuck.shotPuck if it is longer than
 * 0.5. Any release that hits Aim disarms shooting until CanShot is called again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class TouchInput : MonoBehaviour
{
	private Vector3 m_v3InicialTouch = new Vector3();//P1 do clique inicial
	private Vector3 m_v3FinalTouch = new Vector3(); //P2 do segundo clique
	private Vector3 m_v3Distance = new Vector3(); // distancia desse ponto P1 ao P2
	
	private bool m_bTargetLook;
	private bool m_bCanShot;
	/// <summary>
	/// m_bControlShot marks a press that started on the Aim layer; without one, the release block
	/// is skipped.
	/// </summary>
	private bool m_bControlShot;
	
	
	private RaycastHit hit = new RaycastHit();
    
	public Camera fieldCamera;
	public GameObject Puck;
	public GameObject BackTarget;
	public PackedSprite BackArrow;
	public GameObject FrontTarget;
	public PackedSprite FrontArrow;
	public GameObject gamePointer;
	public MovePuck PuckScript;
	public PackedSprite Halo;
	public PackedSprite ShadowHalo;

	/// <summary>
	/// Init clears arming and aiming but leaves m_bControlShot as it was.
	/// </summary>
	public void Init()
	{
		m_bTargetLook = false;
		m_bCanShot = false;
		hit = new RaycastHit();
	}
	
	void Update()
	{
		if(m_bCanShot)
		{		
		    
		    Ray ray = fieldCamera.ScreenPointToRay(Input.mousePosition);
		
			if (Input.GetButtonDown("Fire1"))//Primeiro ponto (P1)
			{
				// The mask makes the ray hit only colliders on the Aim layer.
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("Aim")))
				{			
					// Height is flattened to 0 so the drag is measured on the ground plane.
					m_v3InicialTouch = new Vector3(hit.point.x, 0, hit.point.z);		
								
					if(Halo.IsHidden())
						Halo.Hide(false);
				
					if (!Halo.IsAnimating()) 
						Halo.PlayAnim(0);		
					
					Halo.transform.position = new Vector3(m_v3InicialTouch.x, m_v3InicialTouch.y + 1, m_v3InicialTouch.z);
							
					// Targets, arrows and pointer start on the puck at height 2, before any drag
					// offset exists.
					BackTarget.transform.position = new Vector3(Puck.transform.position.x, 2, Puck.transform.position.z);
					BackArrow.transform.position = new Vector3(BackTarget.transform.position.x, 2, BackTarget.transform.position.z);
						
					FrontTarget.transform.position = new Vector3(Puck.transform.position.x, 2, Puck.transform.position.z);
					FrontArrow.transform.position = new Vector3(FrontTarget.transform.position.x, 2, FrontTarget.transform.position.z);
					
					gamePointer.transform.position = new Vector3(Puck.transform.position.x, 2, Puck.transform.position.z);					
					
					BackArrow.Hide(false);
					FrontArrow.Hide(false);
						
					m_bTargetLook = true;
					m_bControlShot = true;
				}
			}
		
			if (m_bTargetLook) 
			{
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("Aim")))
				{			
					m_v3FinalTouch = new Vector3(hit.point.x, 0, hit.point.z);	
					
					if(ShadowHalo.IsHidden())
						ShadowHalo.Hide(false);

					ShadowHalo.transform.position = new Vector3(m_v3FinalTouch.x, m_v3FinalTouch.y + 1, m_v3FinalTouch.z);
								
					m_v3Distance = m_v3FinalTouch - m_v3InicialTouch;

					// A drag under 0.5 units counts as a cancel: the halo and arrows hide and the
					// shadow plays animation 1 instead of 0.
					if(m_v3Distance.magnitude < 0.5f)
					{
						if(!ShadowHalo.IsAnimating())
							ShadowHalo.PlayAnim(1);

						if (ShadowHalo.IsAnimating() && ShadowHalo.CurAnimIndex == 0)
							ShadowHalo.PlayAnim(1);

						Halo.Hide(true);
						FrontArrow.Hide(true);
						BackArrow.Hide(true);
					}
					else
					{
						if(!ShadowHalo.IsAnimating())
							ShadowHalo.PlayAnim(0);

						if (ShadowHalo.IsAnimating() && ShadowHalo.CurAnimIndex == 1)
							ShadowHalo.PlayAnim(0);

						Halo.Hide(false);

						if (!Halo.IsAnimating()) 
							Halo.PlayAnim(0);
					
						FrontArrow.Hide(false);
						BackArrow.Hide(false);
					}
					//cálculo para adequar a força do tiro

					if(m_v3Distance.magnitude > 2)
					{
						m_v3Distance.Normalize();
						m_v3Distance *= 2;
					}

					if(m_v3Distance.magnitude < -2)
					{
						m_v3Distance.Normalize();
						m_v3Distance *= -2;
					}
					// The pointer sits at 1.2 times the offset from the puck. The front target
					// sits at puck plus offset and the back target mirrors it at puck minus
					// offset. Both face the pointer through zero-time tween updates.
					gamePointer.transform.position = new Vector3(m_v3Distance.x * 1.2f + Puck.transform.position.x, 2, m_v3Distance.z*1.2f + Puck.transform.position.z);
					Vector3 targetPosition = new Vector3(m_v3Distance.x + Puck.transform.position.x, 2, m_v3Distance.z + Puck.transform.position.z);
					Vector3 backPosition = new Vector3(Puck.transform.position.x-m_v3Distance.x, 2, Puck.transform.position.z-m_v3Distance.z);
					iTween.MoveUpdate(FrontTarget, targetPosition, 0);
					iTween.MoveUpdate(BackTarget, backPosition, 0);
					iTween.LookUpdate(FrontTarget,gamePointer.transform.position,0);
					iTween.LookUpdate(BackTarget,gamePointer.transform.position,0);
				}
			}
		
			// In the release frame the dragging block above has already updated m_v3Distance, so
			// the shot uses the latest clamped vector.
			if (Input.GetButtonUp("Fire1") && m_bControlShot)//Segundo Ponto(P2)
			{	
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("Aim")))
				{
					// Negating x and z fires opposite to the drag: (1.2,0,1.6) becomes
					// (-1.2,0,-1.6).
					m_v3Distance.x = m_v3Distance.x * -1;
					m_v3Distance.z = m_v3Distance.z * -1;
			
					Halo.Hide(true);
					ShadowHalo.Hide(true);
					
					if(m_v3Distance.magnitude > 0.5f)
					{
						PuckScript.shotPuck(m_v3Distance);
						PlayerPrefs.SetInt("UpAir", 0);
						

					}
					else
					{
						// Short releases raise the UpAir pref to at most 1; a real shot resets it
						// to 0.
						if(PlayerPrefs.GetInt("UpAir", 0) < 1)
						{
							PlayerPrefs.SetInt("UpAir", PlayerPrefs.GetInt("UpAir", 0) + 1);
						}		
						else
						{
							Dictionary<string, string> MeuDictionary = new Dictionary<string, string>();
							MeuDictionary.Add("Achievment", "Up in the air");				
							MeuDictionary.Clear();							
						}
					}
					
					m_bCanShot = false;
					m_bControlShot = false;
					
					FrontArrow.Hide(true);
					BackArrow.Hide(true);
						
					m_bTargetLook = false;
				}
			}
		}
	}
	
	public void CanShot()
	{
		m_bCanShot = true;
	}
}
