using UnityEngine;
								
								/// <summary>
								/// Plays every sound effect through this object's own AudioSource,
								/// so one must sit on the same object.
								/// </summary>
								public class AudioController : MonoBehaviour
								{
									//Script de controle do Mute do jogo.
									public MuteSound muteSoundScript;
								
									//Audios do jogo.
									public AudioClip PuckAudio;
									public AudioClip KickerAudio;
									public AudioClip AllyAudio;
									public AudioClip EnemyAudio;
									public AudioClip WaterAudio;
									public AudioClip RefereeAudio;
									public AudioClip GoalAudio;
									public AudioClip StickyZoneAudio;
									public AudioClip StopZoneAudio;
									public AudioClip FireZoneAudio;
									public AudioClip EndZoneAudio;
									public AudioClip ScoreZoneAudio;
									public AudioClip WallAudio;
									public AudioClip AmbienteStadium;
									public AudioClip PuckGoalAudio;
									public AudioClip ScoreAudio;
									
									void Start ()
									{
										
									}
									
									// Verifica se o celular esta no Mute.
									void Update ()
									{
										// Runs every frame, so the mute state is re-applied
										// continuously; muteSoundScript must be assigned or this
										// throws each frame.
										muteSoundScript.MuteEffects();
									}
									
									//Chama o audio de efeito na colisão do PUCK com o KICKER.
									public void PlayPuckAudio ()
									{
										// PlayOneShot layers the clip over whatever is already
										// playing, so rapid collisions overlap instead of cutting
										// each other off.
										audio.PlayOneShot(PuckAudio);
									}

									//Chama o audio de efeito na colisão do KICKER com o PUCK.
									public void PlayKickerAudio ()
									{
										audio.PlayOneShot(KickerAudio);
									}
									
									//Chama o audio de efeito na colisão do PUCK com o KICKER aliado.
									public void PlayAllyAudio ()
									{
										audio.PlayOneShot(AllyAudio);
									}

									//Chama o audio de efeito na colisão do PUCK com o KICKER inimigo.
									public void PlayEnemyAudio ()
									{
										audio.PlayOneShot(EnemyAudio);
									}

									//Chama o audio de efeito na colisão do PUCK utilizando os pinguins.
									public void PlayWaterAudio ()
									{
										audio.PlayOneShot(WaterAudio);
									}

									//Chama o audio de efeito na colisão do do trapezio.
									public void PlayRefereeAudio ()
									{
										audio.PlayOneShot(RefereeAudio);
									}

									//Chama o audio de efeito na colisão do do final.
									public void PlayGoalAudio ()
									{
										audio.PlayOneShot(GoalAudio);
									}

									//Chama o audio de efeito na colisão da zona com gelo.
									public void PlayStickyZoneAudio ()
									{
										audio.PlayOneShot(StickyZoneAudio);
									}

									//Chama o audio de efeito na colisão da zona com madeira.
									public void PlayStopZoneAudio ()
									{
										audio.PlayOneShot(StopZoneAudio);
									}				

									//Chama o audio de efeito na colisão da zona de fogo.
									public void PlayFireZoneAudio ()
									{
										audio.PlayOneShot(FireZoneAudio);
										// The method name is passed as a string, so renaming
										// PlayFirePuckAudio breaks this delayed call without a
										// compile error; the half-second delay lets the zone sound
										// start first.
										Invoke("PlayFirePuckAudio", 0.5f);
									}
									
									public void PlayFirePuckAudio ()
									{
										// Needs an active object named FirePuckAudio with an
										// AudioSource. Play restarts that source, so repeated fire
										// hits do not stack.
										GameObject.Find("FirePuckAudio").audio.Play();
									}				

									//Chama o audio de efeito na colisão da zona de reset.
									public void PlayEndZoneAudio ()
									{
										audio.PlayOneShot(EndZoneAudio);
									}

									//Chama o audio de efeito na colisão da zona de pontuação.
									public void PlayScoreZoneAudio ()
									{
										audio.PlayOneShot(ScoreZoneAudio);
									}

									//Chama o audio de efeito na colisão com parede.
									public void PlayWallAudio ()
									{
										audio.PlayOneShot(WallAudio);
									}

									//Chama o audio de efeito de vitoria.
									public void PlayPuckGoalAudio ()
									{
										audio.PlayOneShot(PuckGoalAudio);
										// Both clips start in the same frame and play together.
										audio.PlayOneShot(AmbienteStadium);
									}

									//Chama o audio de efeito de pontução.
									public void PlayScoreAudio ()
									{
										audio.PlayOneShot(ScoreAudio);
									}
								}
