/*
 * Exercises track spawning by building a throwaway scene for each test. Load registers and loads a
 * Track scene that holds a generation point, a PD object and an inactive prefab tagged Thing, then
 * runs the test's own setup, which wires generators and pools to that point and prefab. Engine
 * then advances time, and Placed reads back where the active Things ended up. The tests check
 * spacing and lanes, that objects behind PD get hidden, and that later spawns reuse those hidden
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The track: generators that no scene of the example holds, each set up in a scene of its own
// with a generation point, the destruction point PD and a prefab tagged Thing.
public class TrackTests
{
    /// <summary>
    /// Set inside the scene builder, so they are only usable once Load has loaded the scene.
    /// </summary>
    Transform point;
    GameObject prefab;

    void Load(Action build)
    {
        Engine.Scenes.Clear();
        Engine.Scenes.Add(("Track", () =>
        {
            point = new GameObject("GP").transform;
            point.position = new Vector3(0, 0, 600);
            new GameObject("PD");
            prefab = new GameObject("Thing");
            prefab.tag = "Thing";
            prefab.SetActive(false);
            // Runs after point and prefab exist, so the setup callback can use and move them.
            build();
        }));
        SceneManager.LoadScene("Track");
    }

    static float[] Placed(float x, float y)
    {
        // FindGameObjectsWithTag returns only active objects, so the inactive prefab and any
        // hidden copies are left out. x and y match within 0.01 to allow for float drift.
        return GameObject.FindGameObjectsWithTag("Thing").Select(t => t.transform.position)
            .Where(p => Math.Abs(p.x - x) < 0.01 && Math.Abs(p.y - y) < 0.01).Select(p => p.z).OrderBy(z => z).ToArray();
    }

    /// <summary>
    /// Returned as dynamic so callers can set fields like distanceBetween that only some generator
    /// types declare. Every generator made here shares the given pool.
    /// </summary>
    dynamic Platforms<T>(float x, ObjectPooler pool) where T : Component, new()
    {
        GameObject holder = new GameObject(typeof(T).Name);
        holder.transform.position = new Vector3(x, 0, 0);
        dynamic generator = holder.AddComponent<T>();
        generator.generationPoint = point;
        generator.theObjectPool = pool;
        return generator;
    }

    [Fact]
    public void GeneratorsPlacePooledPlatformsAndReuseHiddenOnes()
    {
        Load(() =>
        {
            // Moved to 1000 so that a spacing of 300 fills the x=0 line at 300, 600, 900 and 1200.
            point.position = new Vector3(0, 0, 1000);
            prefab.AddComponent<PlatformDestroyer>();
            ObjectPooler pool = new GameObject("Pool").AddComponent<ObjectPooler>();
            pool.pooledObject = prefab;
            Platforms<PlatformGenerator>(0, pool).distanceBetween = 300f;
            Platforms<PlatformGeneratorGap>(10, pool);
            Platforms<PlatformGeneratorGap2>(20, pool);
            Platforms<WaterPlatformGenerator>(30, pool).distanceBetween = 300f;
            Platforms<BoatGenerator>(40, pool).distanceBetween = 300f;
            Platforms<BoatGenerator2>(50, pool).distanceBetween = 300f;
        });
        Engine.Run(0.5f);
        float[] everyStep = { 300, 600, 900, 1200 };
        Assert.Equal(everyStep, Placed(0, 0));
        // Gap generators are checked only on the spacing between neighbours, which must be one of
        // two fixed gaps.
        Assert.All(Placed(10, 0).Zip(Placed(10, 0).Skip(1)), p => Assert.Contains(p.Second - p.First, new[] { 400f, 450f }));
        Assert.All(Placed(20, 0).Zip(Placed(20, 0).Skip(1)), p => Assert.Contains(p.Second - p.First, new[] { 400f, 470f }));
        Assert.Equal(everyStep, Placed(30, -4));
        // The boat lines land away from their holders' x; one is expected at x 100, y 5, holding
        // only 900 and 1200.
        Assert.Equal(new float[] { 900, 1200 }, Placed(100, 5));
        Assert.Equal(everyStep, Placed(-100, -4));

        GameObject[] placed = GameObject.FindGameObjectsWithTag("Thing");
        // Moving PD up to 1000 should hide every platform behind it, through the PlatformDestroyer
        // on each copy.
        GameObject.Find("PD").transform.position = new Vector3(0, 0, 1000);
        Engine.Frame();
        Assert.All(GameObject.FindGameObjectsWithTag("Thing"), t => Assert.True(t.transform.position.z >= 1000));
        point.position = new Vector3(0, 0, 1300);
        Engine.Frame();
        // Advancing the point by 300 adds one step to the x=0 line: 1200 + 300 = 1500.
        Assert.Equal(1500, Placed(0, 0).Last());
        // Every active Thing must come from the first batch, so the new platform was a hidden
        // object taken back from the pool.
        Assert.All(GameObject.FindGameObjectsWithTag("Thing"), t => Assert.Contains(t, placed));
    }

    /// <summary>
    /// Puts a pool and a generator on one holder; every generator type here exposes its pool
    /// through a field named coinPool.
    /// </summary>
    static void Generator<G, P>(GameObject prefab) where G : Component, new() where P : Component, new()
    {
        GameObject holder = new GameObject(typeof(G).Name);
        dynamic pool = holder.AddComponent<P>();
        pool.pooledObject = prefab;
        ((dynamic)holder.AddComponent<G>()).coinPool = pool;
    }

    [Theory]
    [InlineData(typeof(CoinDistance), 100, 7, new[] { 1, 11.5f, -10 })]
    [InlineData(typeof(ObstacleDistance), 100, 12.2f, new[] { -8, 3.5f, -18.8f })]
    [InlineData(typeof(MonkeyPushDistance), 100, -5, new[] { -13f, -3, 7 })]
    [InlineData(typeof(SpikeDistance), 100, 4.5f, new[] { -13f })]
    [InlineData(typeof(SpikeDistance2), 300, 4.5f, new[] { 12f })]
    [InlineData(typeof(WallSpikeDistance), 100, 4.5f, new[] { -10.3f })]
    [InlineData(typeof(BoxObstacleDistance), 100, 0, new[] { 0f, 9.5f, -8 })]
    [InlineData(typeof(MonkeyDistance), 400, 5, new[] { 0f })]
    public void SpawnersPlaceInEachOfTheirPlacesAhead(Type spawner, float ahead, float up, float[] places)
    {
        Load(() =>
        {
            prefab.AddComponent<CoinRotate>();
            Generator<CoinGenerator, ObjectPoolerForCoins>(prefab);
            Generator<ObstacleGenerator, ObjectPoolerObstacle>(prefab);
            Generator<ObstacleGenerator2, ObjectPoolerObstacle2>(prefab);
            Generator<WallObstacleGenerator, ObjectPoolerObstacle>(prefab);
            Generator<BoxObstacleGenerator, ObjectPoolerObstacle>(prefab);
            Generator<MonkeyGenerator, ObjectPoolerMonkey>(prefab);
            GameObject holder = new GameObject("Spawner");
            // AddComponent is called through reflection because the spawner type is only known at
            // run time.
            dynamic distance = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(spawner).Invoke(holder, null);
            distance.generationPoint = point;
            distance.distanceBetween = 10f;
        });
        Engine.Run(1.5f);
        GameObject[] things = GameObject.FindGameObjectsWithTag("Thing");
        // 60 matches one object per 10-unit step from z 10 up to the point at 600. The nearest one
        // sits at 10 plus the row's ahead offset, e.g. 110 for CoinDistance.
        Assert.Equal(60, things.Length);
        Assert.Equal(10 + ahead, things.Min(t => t.transform.position.z), 3);
        Assert.All(things, t => Assert.Equal(up, t.transform.position.y, 3));
        // Together with the next check, this requires x to fall only on the row's places and every
        // place to be used.
        Assert.All(things, t => Assert.Contains(places, x => Math.Abs(t.transform.position.x - x) < 0.01));
        Assert.All(places, x => Assert.Contains(things, t => Math.Abs(t.transform.position.x - x) < 0.01));
        Assert.NotEqual(Quaternion.identity, things[0].transform.rotation);

        foreach (GameObject thing in things)
        {
            thing.SetActive(false);
        }
        // After hiding everything, 100 more units at a spacing of 10 should give 10 active
        // objects, all recycled from the first batch.
        point.position = new Vector3(0, 0, 700);
        Engine.Run(0.5f);
        Assert.Equal(10, GameObject.FindGameObjectsWithTag("Thing").Length);
        Assert.All(GameObject.FindGameObjectsWithTag("Thing"), t => Assert.Contains(t, things));
    }

    [Fact]
    public void MonkeysPatrolInOneOfThreePatterns()
    {
        var monkeys = new List<MonkeyPatrol>();
        Load(() =>
        {
            for (int i = 0; i < 60; i++)
            {
                monkeys.Add(new GameObject("Monkey").AddComponent<MonkeyPatrol>());
            }
        });
        var traces = monkeys.Select(m => new List<float>()).ToList();
        for (int step = 0; step < 4; step++)
        {
            // Samples x at 1, 3, 5 and 7 seconds.
            Engine.Run(step == 0 ? 1 : 2);
            for (int i = 0; i < monkeys.Count; i++)
            {
                traces[i].Add(monkeys[i].transform.position.x);
            }
        }
        var patterns = new[] { new float[] { 10, 0, -10, 0 }, new float[] { -10, 0, 10, 0 }, new float[] { 0, 10, 0, -10 } };
        // Each monkey must follow one of the patterns, and across 60 monkeys every pattern must
        // appear at least once.
        Assert.All(traces, trace => Assert.Contains(patterns, pattern => pattern.SequenceEqual(trace)));
        Assert.All(patterns, pattern => Assert.Contains(traces, trace => pattern.SequenceEqual(trace)));
    }
}
