public enum TransformProperty { Position, Rotation, Scale }
