/*
 * Keeps a current position and a stack of saved copies. SavePosition pushes a clone and returns a
 * disposable whose disposal restores it, so nested using blocks unwind in order.
 */
using System;
using System.Collections.Generic;

using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal class PositionStack
    {
        private readonly Stack<IPosition> positionsStack;
        private IPosition position;

        public PositionStack(IPosition initialPosition)
        {
            Guard.ThrowExceptionIfNull(initialPosition, "initialPosition");

            this.positionsStack = new Stack<IPosition>();
            // Cloning keeps later transforms from changing the caller's object.
            this.Position = initialPosition.Clone();
        }

        public IPosition Position
        {
            get
            {
                return this.position;
            }
            set
            {
                Guard.ThrowExceptionIfNull(value, "Position");
                this.position = value;
            }
        }

        public IDisposable SavePosition()
        {
            this.positionsStack.Push(this.Position.Clone());
            return new DisposableObject(this.RestorePosition);
        }

        public void RestorePosition()
        {
            // Each call pops one saved copy, so calls must pair with earlier SavePosition calls.
            this.Position = this.positionsStack.Pop();
        }
    }
}
