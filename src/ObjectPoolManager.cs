/*
 * Keeps copies of the effect prefabs for reuse. Instantiate gives an inactive copy of the prefab
 * if one is pooled, or else a new copy, shows it and returns its component of the given type.
 * The prefabs array is indexed by PrefabsEnum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum PrefabsEnum {
    SharkFX
}

public class ObjectPoolManager : MonoBehaviour {

    public GameObject[] prefabs;

    Dictionary<PrefabsEnum, List<GameObject>> pool = new Dictionary<PrefabsEnum, List<GameObject>>();

    public Component Instantiate(PrefabsEnum _prefab, Type _type) {
        if (!pool.ContainsKey(_prefab)) {
            pool[_prefab] = new List<GameObject>();
        }
        GameObject _copy = pool[_prefab].Find(p => p != null && !p.activeSelf);
        if (_copy == null) {
            _copy = Instantiate(prefabs[(int)_prefab]);
            pool[_prefab].Add(_copy);
        }
        _copy.SetActive(true);
        return _copy.GetComponent(_type);
    }
}
