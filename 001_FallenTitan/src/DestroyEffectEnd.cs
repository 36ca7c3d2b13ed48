public delegate void DestroyEffectEnd();
