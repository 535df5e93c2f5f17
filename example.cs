/*
 * Builds a hero and two explosives on the stub engine, destroys the bomb, and prints the hero's
 * state after that frame and again after the death delay.
 */
#:project src/Game.csproj
using UnityEngine;

var hero = new GameObject("hero");
hero.AddComponent<Collider2D>();
var hp = hero.AddComponent<HP>();
(hp.animator, hp.audioSource) = (hero.AddComponent<Animator>(), hero.AddComponent<AudioSource>());
(hp.hitSound, hp.deathSound) = (new AudioClip { name = "hit" }, new AudioClip { name = "death" });
var controller = hero.AddComponent<PlayerController>();
var bomb = new GameObject("bomb").AddComponent<Explosive>();
// The barrel stands 1 unit from the bomb at the origin, inside its radius of 2.
var barrel = new GameObject("barrel") { transform = { position = new Vector2(1, 0) } }.AddComponent<Explosive>();
barrel.gameObject.AddComponent<Collider2D>();
(bomb.blastRadius, bomb.blastDamage, barrel.blastRadius, barrel.blastDamage, barrel.chain) = (2, 3, 2, 3, true);
hero.SendMessage("Start");
GameObject.Destroy(bomb.gameObject);
// Destroy only queues the bomb; this frame marks it destroyed and sends it OnDestroy.
GameObject.EndFrame();
Console.WriteLine($"hero HP {hp.currentHP}, dead {hp.isDead}, controller on {controller.enabled}");
GameObject.EndFrame(hp.destroyAfterDeath);
Console.WriteLine($"hero there: {(bool)hero}");
