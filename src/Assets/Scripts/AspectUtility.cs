/*
 * On start, fixes the attached camera's aspect at roughly 2:3.
 */
using UnityEngine;
								
								public class AspectUtility : MonoBehaviour
								{
									void Start()
									{
										camera.aspect = 0.66666f;
									}
								}
